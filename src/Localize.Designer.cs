namespace IPInstaller_V2
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Localize
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localize()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IPInstaller_V2.Localize", typeof(Localize).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string batchsetting
        {
            get
            {
                return ResourceManager.GetString("batchsetting", resourceCulture);
            }
        }

        internal static string Brocast
        {
            get
            {
                return ResourceManager.GetString("Brocast", resourceCulture);
            }
        }

        internal static string callh264test
        {
            get
            {
                return ResourceManager.GetString("callh264test", resourceCulture);
            }
        }

        internal static string cancel
        {
            get
            {
                return ResourceManager.GetString("cancel", resourceCulture);
            }
        }

        internal static string certification
        {
            get
            {
                return ResourceManager.GetString("certification", resourceCulture);
            }
        }

        internal static string Chinese
        {
            get
            {
                return ResourceManager.GetString("Chinese", resourceCulture);
            }
        }

        internal static string ChineseCN
        {
            get
            {
                return ResourceManager.GetString("ChineseCN", resourceCulture);
            }
        }

        internal static string Clear
        {
            get
            {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }

        internal static string custom
        {
            get
            {
                return ResourceManager.GetString("custom", resourceCulture);
            }
        }

        internal static string device
        {
            get
            {
                return ResourceManager.GetString("device", resourceCulture);
            }
        }

        internal static string devicesetting
        {
            get
            {
                return ResourceManager.GetString("devicesetting", resourceCulture);
            }
        }

        internal static string dhcpservice
        {
            get
            {
                return ResourceManager.GetString("dhcpservice", resourceCulture);
            }
        }

        internal static string dns1
        {
            get
            {
                return ResourceManager.GetString("dns1", resourceCulture);
            }
        }

        internal static string dns2
        {
            get
            {
                return ResourceManager.GetString("dns2", resourceCulture);
            }
        }

        internal static string dns3
        {
            get
            {
                return ResourceManager.GetString("dns3", resourceCulture);
            }
        }

        internal static string English
        {
            get
            {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }

        internal static string fw
        {
            get
            {
                return ResourceManager.GetString("fw", resourceCulture);
            }
        }

        internal static string gateway
        {
            get
            {
                return ResourceManager.GetString("gateway", resourceCulture);
            }
        }

        internal static string IncIP
        {
            get
            {
                return ResourceManager.GetString("IncIP", resourceCulture);
            }
        }

        internal static string ip
        {
            get
            {
                return ResourceManager.GetString("ip", resourceCulture);
            }
        }

        internal static string ipprotocol
        {
            get
            {
                return ResourceManager.GetString("ipprotocol", resourceCulture);
            }
        }

        internal static string Japanese
        {
            get
            {
                return ResourceManager.GetString("Japanese", resourceCulture);
            }
        }

        internal static string language
        {
            get
            {
                return ResourceManager.GetString("language", resourceCulture);
            }
        }

        internal static string mac
        {
            get
            {
                return ResourceManager.GetString("mac", resourceCulture);
            }
        }

        internal static string model
        {
            get
            {
                return ResourceManager.GetString("model", resourceCulture);
            }
        }

        internal static string openweb
        {
            get
            {
                return ResourceManager.GetString("openweb", resourceCulture);
            }
        }

        internal static string Outsourcing
        {
            get
            {
                return ResourceManager.GetString("Outsourcing", resourceCulture);
            }
        }

        internal static string password
        {
            get
            {
                return ResourceManager.GetString("password", resourceCulture);
            }
        }

        internal static string port
        {
            get
            {
                return ResourceManager.GetString("port", resourceCulture);
            }
        }

        internal static string PppoeFlag
        {
            get
            {
                return ResourceManager.GetString("PppoeFlag", resourceCulture);
            }
        }

        internal static string property
        {
            get
            {
                return ResourceManager.GetString("property", resourceCulture);
            }
        }

        internal static string set
        {
            get
            {
                return ResourceManager.GetString("set", resourceCulture);
            }
        }

        internal static string spanish
        {
            get
            {
                return ResourceManager.GetString("spanish", resourceCulture);
            }
        }

        internal static string StaticIPFlag
        {
            get
            {
                return ResourceManager.GetString("StaticIPFlag", resourceCulture);
            }
        }

        internal static string Status_1
        {
            get
            {
                return ResourceManager.GetString("Status_1", resourceCulture);
            }
        }

        internal static string Status_2
        {
            get
            {
                return ResourceManager.GetString("Status_2", resourceCulture);
            }
        }

        internal static string Status_3
        {
            get
            {
                return ResourceManager.GetString("Status_3", resourceCulture);
            }
        }

        internal static string Status_4
        {
            get
            {
                return ResourceManager.GetString("Status_4", resourceCulture);
            }
        }

        internal static string sub
        {
            get
            {
                return ResourceManager.GetString("sub", resourceCulture);
            }
        }

        internal static string username
        {
            get
            {
                return ResourceManager.GetString("username", resourceCulture);
            }
        }
    }
}
