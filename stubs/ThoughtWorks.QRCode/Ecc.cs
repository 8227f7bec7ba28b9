// Stand-in for the namespace ThoughtWorks.QRCode.Codec.Ecc, which QRGenerator names in a using directive.
// The error correction itself is done by QRCoder (see QRCodeEncoder.cs); nothing here is public.
namespace ThoughtWorks.QRCode.Codec.Ecc
{
    internal static class EccNamespace
    {
    }
}
