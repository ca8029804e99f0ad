/*
 * Shared error messages. The unexpected-error text appends the help-desk text, whose non-breaking
 * spaces keep the phone-number groups from wrapping apart.
 */
namespace WzoryDrukowStarterCommon.Texts
{
    public static class ErrorTexts
    {
        public static readonly string ContactHelpDesk = "Jeśli błąd będzie się powtarzał, skontaktuj się z\u00A0pomocą techniczną pod\u00A0numerem telefonu: 12\u00A0345\u00A067\u00A089.";
        public static readonly string UnexpectedError = $"Wystąpił nieoczekiwany błąd. {ContactHelpDesk}";
    }
}
