namespace LantaVo.Portable.Common
{
    /// <summary>
    /// Each value selects a predefined dialog shown through IDialogService.ShowCustomMessageAsync.
    /// </summary>
    public enum CustomMessageType
    {
        FingerprintAuthenticationRequired,
        PasswordReseted,
        WhereToFindDocId,
        AddedOtherPurchases,
        None,
        RepeatPasswordReset,
        ShouldForwardToBanks,
        // The iOS screens' names for the two dialogs above.
        WhereToFindDocID = WhereToFindDocId,
        PasswordRecovered = PasswordReseted
    }
}
