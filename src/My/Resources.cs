namespace DalleLin.My.Resources {
    
    /// <summary>
    /// The library's images, read from the resources embedded in its assembly.
    /// </summary>
    internal class Resources {
        
        private static global::System.Drawing.Image _ColorPalette;
        
        /// <summary>
        /// The icon beside "More colors...". ColorPalette.png is a blank placeholder until the art is made.
        /// </summary>
        internal static global::System.Drawing.Image ColorPalette {
            get {
                if (_ColorPalette == null) {
                    _ColorPalette = global::System.Drawing.Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("DalleLin.My.ColorPalette.png"));
                }
                return _ColorPalette;
            }
        }
    }
}
