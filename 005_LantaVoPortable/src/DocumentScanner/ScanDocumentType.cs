/*
 * Kinds of scanned document. NotSet comes last, so a default zero reads as ProofOfResidence, not
 * NotSet.
 */
namespace LantaVo.Portable.DocumentScanner
{
    public enum ScanDocumentType
    {
        ProofOfResidence,
        Document,
        Selfie,
        Passport,
        FrontOfCard,
        BackOfCard,
        Invoice,
        VerificationDocuments,
        NotSet
    }
}
