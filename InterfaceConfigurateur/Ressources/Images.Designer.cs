namespace InterfaceConfigurateur.Ressources {
    /// <summary>
    /// Images des écrans (Ressources/Images.resx)
    /// </summary>
    internal class Images {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new System.Resources.ResourceManager("InterfaceConfigurateur.Ressources.Images", typeof(Images).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Alarme4 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Alarme4")));
            }
        }

        internal static System.Drawing.Bitmap Alarme5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Alarme5")));
            }
        }

        internal static System.Drawing.Bitmap Alarme6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Alarme6")));
            }
        }

        internal static System.Drawing.Bitmap Alarme7 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Alarme7")));
            }
        }

        internal static System.Drawing.Bitmap Appareil_RF {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Appareil_RF")));
            }
        }

        internal static System.Drawing.Bitmap Cancel {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Cancel")));
            }
        }

        internal static System.Drawing.Bitmap DEVICE_ADAM {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DEVICE_ADAM")));
            }
        }

        internal static System.Drawing.Bitmap DEVICE_CAPTEUR {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DEVICE_CAPTEUR")));
            }
        }

        internal static System.Drawing.Bitmap DEVICE_RADIO {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DEVICE_RADIO")));
            }
        }

        internal static System.Drawing.Bitmap METRO_KISTOCK {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("METRO_KISTOCK")));
            }
        }

        internal static System.Drawing.Bitmap Ok {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Ok")));
            }
        }

        internal static System.Drawing.Bitmap Recapitulatif {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Recapitulatif")));
            }
        }

        internal static System.Drawing.Bitmap temps {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("temps")));
            }
        }

        internal static System.Drawing.Bitmap voies {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("voies")));
            }
        }
    }
}
