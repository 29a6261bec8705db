namespace TalteLio
{
    /// <summary>
    ///   Strongly typed access to the texts of MapitoMSGResource.resx.
    /// </summary>
    internal class MapitoMSGResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal MapitoMSGResource()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("TalteLio.MapitoMSGResource", typeof(MapitoMSGResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
