namespace @void
{
    /// <summary>
    /// List item pairing display text with a value; ToString supplies the text the ComboBox shows.
    /// </summary>
    internal class ConfigurationAttribute
    {
        private string text;
        private object value;

        public string GetDisplayText()
        {
            return text;
        }

        public void SetDisplayText(string newText)
        {
            text = newText;
        }

        public object GetItemValue()
        {
            return value;
        }

        public void SetItemValue(object newValue)
        {
            value = newValue;
        }

        /// <summary>
        /// Returns null when no text was set.
        /// </summary>
        public override string ToString()
        {
            return GetDisplayText();
        }

        public ConfigurationAttribute()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
