namespace Infragistics {
    internal static class EncodingExtensions {
        /// <summary>
        /// Decodes the whole array from offset 0. A null array throws on data.Length.
        /// </summary>
        public static string GetString(this System.Text.Encoding encoding, byte[] data) {
            return encoding.GetString(data, 0, data.Length);
        }
    }
}
