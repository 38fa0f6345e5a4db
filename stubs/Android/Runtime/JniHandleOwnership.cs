// Stand-in for Android.Runtime.JniHandleOwnership (Mono.Android): how a wrapper treats the handle it is given.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
        DoNotRegister = 16,
    }
}
