namespace SELNEDEX.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the images of Properties/Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SELNEDEX.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap note_add {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("note_add"))); }
        }
        
        internal static global::System.Drawing.Bitmap note_edit {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("note_edit"))); }
        }
        
        internal static global::System.Drawing.Bitmap note_delete {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("note_delete"))); }
        }
        
        internal static global::System.Drawing.Bitmap midelor_logo_minimum_size_75px_black {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("midelor_logo_minimum_size_75px_black"))); }
        }
    }
}
