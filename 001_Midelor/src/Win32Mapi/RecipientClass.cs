namespace Win32Mapi {
    /// <summary>
    /// Describes whether a recipient is a primary recipient or a carbon copy (CC) recipient.
    /// Some mail clients also allow you to specify a blind carbon copy (BCC) recipient.
    /// </summary>
    public enum RecipientClass {
        /// <summary>
        /// The recipient is a primary recipient.
        /// </summary>
        MapiTO = 1,

        /// <summary>
        /// The recipient is to receive a carbon copy (CC) of the message.
        /// </summary>
        MapiCC = 2,

        /// <summary>
        /// The recipient is to receive a blind carbon copy (BCC) of the message.
        /// </summary>
        MapiBCC = 3
    }
}
