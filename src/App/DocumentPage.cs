namespace App
{
    /// <summary>
    /// Proportions of a page: its height as a share of the shown height, and width over height.
    /// </summary>
    public sealed class DocumentPage
    {
        private readonly double heightRatio;

        private readonly double aspectRatio;

        public DocumentPage(double heightRatio, double aspectRatio)
        {
            this.heightRatio = heightRatio;
            this.aspectRatio = aspectRatio;
        }

        internal double GetHeightRatio()
        {
            return this.heightRatio;
        }

        internal double GetAspectRatio()
        {
            return this.aspectRatio;
        }
    }
}
