namespace Grattacieli.Properties {
    /// <summary>
    /// Classe di risorse fortemente tipizzata per i clip audio.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Grattacieli.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
