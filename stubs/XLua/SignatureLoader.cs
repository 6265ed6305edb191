// Stand-in for xLua's SignatureLoader: each chunk is a 128-byte RSA-SHA1 PKCS#1 signature then the code; bad or missing signatures are refused.
using System;
using System.Security.Cryptography;

namespace XLua
{
    public class SignatureLoader
    {
        const int SignatureLength = 128;
        readonly LuaEnv.CustomLoader userLoader;
        readonly RSACryptoServiceProvider rsa;

        public SignatureLoader(string publicKey, LuaEnv.CustomLoader loader)
        {
            rsa = new RSACryptoServiceProvider();
            rsa.ImportCspBlob(Convert.FromBase64String(publicKey));
            userLoader = loader;
        }

        byte[] LoadAndVerify(ref string filepath)
        {
            byte[] data = userLoader(ref filepath);
            if (data == null) return null;
            if (data.Length < SignatureLength) throw new InvalidProgramException(filepath + " length less than " + SignatureLength);
            byte[] signature = new byte[SignatureLength];
            byte[] code = new byte[data.Length - SignatureLength];
            Array.Copy(data, signature, SignatureLength);
            Array.Copy(data, SignatureLength, code, 0, code.Length);
            if (!rsa.VerifyData(code, signature, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1))
                throw new InvalidProgramException(filepath + " has invalid signature!");
            return code;
        }

        public static implicit operator LuaEnv.CustomLoader(SignatureLoader signatureLoader)
        {
            return signatureLoader.LoadAndVerify;
        }
    }
}
