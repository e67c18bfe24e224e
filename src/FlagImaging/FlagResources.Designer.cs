namespace FlagImaging {
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class FlagResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FlagResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36124), typeof(FlagResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_belarus {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36195), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_china {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36220), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_croatia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36241), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_czech_republic {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36266), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_denmark {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36305), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_estonia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36330), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_finland {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36355), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_france {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36380), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_georgia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36403), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_germany {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36428), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_great_britain {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36453), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_greece {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36490), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_hungary {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36513), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_iceland {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36538), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_india {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36563), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_indonesia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36584), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_iran {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36613), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_israel {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36632), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_italy {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36655), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_japan {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36676), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_latvia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36697), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_lithuania {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36720), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_netherlands {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36749), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_norway {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36782), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_poland {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36805), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_portugal {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36828), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_romania {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36855), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_russia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36880), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_saudi_arabia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36903), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_slovakia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36938), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_slovenia {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36965), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_south_korea {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(36992), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_spain {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(37025), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_sweden {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(37046), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_thailand {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(37069), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_turkey {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(37096), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_ukraine {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(37119), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap flag_vietnam {
            get {
                object obj = ResourceManager.GetObject(ResourceStrings.c8bdcbad4d7d866c9e9837f2fa7c7604f(37144), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
