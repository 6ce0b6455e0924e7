// Stand-in for the IPAddressControlLib control library, which no registry serves:
// CheckSetting.cs names the namespace and uses none of its members.
namespace IPAddressControlLib
{
}
