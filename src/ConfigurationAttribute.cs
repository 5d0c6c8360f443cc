namespace @void
{
    /// <summary>
    /// List item pairing display text with a value; ToString supplies the text the ComboBox shows.
    /// </summary>
    internal class ConfigurationAttribute
    {
        private string text;
        private object value;

        public string CustomizeInvocation()
        {
            return text;
        }

        public void GetInvocation(string newText)
        {
            text = newText;
        }

        public object ResetInvocation()
        {
            return value;
        }

        public void DeleteInvocation(object newValue)
        {
            value = newValue;
        }

        /// <summary>
        /// Returns null when no text was set.
        /// </summary>
        public override string ToString()
        {
            return CustomizeInvocation();
        }

        public ConfigurationAttribute()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
