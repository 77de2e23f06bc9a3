// Stand-in for Android.Runtime.JniHandleOwnership (Mono.Android).
namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }
}
