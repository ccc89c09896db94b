namespace App
{
    /// <summary>
    /// A language of a combo box: the name it shows and its two-letter ISO code.
    /// </summary>
    public sealed class CultureItem
    {
        private string isoCode = string.Empty;

        public string DisplayName { get; set; }

        internal void SetIsoCode(string code)
        {
            this.isoCode = code;
        }

        internal string GetIsoCode()
        {
            return this.isoCode;
        }

        /// <summary>
        /// The combo box shows this text.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayName;
        }
    }
}
