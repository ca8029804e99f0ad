using System;

namespace WzoryDrukowStarterCommon.Entities
{
    /// <summary>
    /// Message representing the message details that can be sent to the user,
    /// it can contain details in case it is an error, the message will be put into
    /// the tooltip or presented in other way, it is also representing a message
    /// that is just information and does not need the details
    /// </summary>
    public struct Message
    {
        // its text message
        public String Text { get; set; }

        // message text in case it is an error, this text will be presented, for example,
        // through the tooltip. This can contain System.Exception.ToString()
        public String Details { get; set; }


        /// <summary>
        /// Informational message: Details stays null, which marks that there are no error details
        /// to show.
        /// </summary>
        public Message(String text)
            : this(text, null)
        {
        }

        /// <summary>
        /// Details may be null, and a default Message has both Text and Details null.
        /// </summary>
        public Message(String text, String details)
        {
            this.Text = text;
            this.Details = details;
        }
    }
}
