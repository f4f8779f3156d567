using System;

namespace ManagedLib
{
    /// <summary>
    /// Owns a native secure session pointer, created with the object and released on Dispose.
    /// </summary>
    public unsafe class ClientSecureSession : IDisposable
    {
        private secureSession* m_pSS;

        public uint m_iLastError;

        public ClientSecureSession()
        {
            m_pSS = Module1.NewSecureSession();
        }

        /// <summary>
        /// Writes the session message into pMsg as a null-terminated string; the buffer must hold
        /// at least 50 bytes.
        /// </summary>
        public uint GetSessionMsg(sbyte* pMsg)
        {
            return m_iLastError = Module1.SessionMsg(m_pSS, pMsg);
        }

        /// <summary>
        /// Encrypts inputLen bytes under the session key and writes them into output, a buffer of
        /// 2 * inputLen bytes, as a null-terminated string of about 16/9 inputLen + 10 bytes. Where
        /// that doesn't fit (inputs shorter than about 45 bytes), it writes an empty string and
        /// returns a non-zero code.
        /// </summary>
        public uint Encrypt(byte* input, uint inputLen, sbyte* output)
        {
            return m_iLastError = Module1.SessionEncrypt(m_pSS, input, inputLen, output);
        }

        /// <summary>
        /// The pointer is reset to null after the native release, so disposing twice releases the
        /// session only once.
        /// </summary>
        private void DeleteSession()
        {
            if (m_pSS != null)
            {
                Module1.DeleteSecureSession(m_pSS, 1u);
                m_pSS = null;
            }
        }

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DeleteSession();
            }
        }

        public void Dispose()
        {
            // Call the protected Dispose(bool) helper and indicate
            // that we are explicitly disposing
            this.Dispose(true);

            // Tell the garbage collector not to call the finalizer
            // when it cleans up since cleanup has already been completed
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// Holds a native ElGamal encryptor pointer. The constructor does not create one, and this
    /// class has no release path.
    /// </summary>
    public unsafe class ManagedElGamalEncryptor
    {
        private ElGamalEncryptor* m_pElgamalEncrypter;

        public ManagedElGamalEncryptor()
        {
        }
    }

    /// <summary>
    /// Wraps a native Crypto++ Integer. The wrapper owns m_pInteger and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedInt : IDisposable
    {
        private Integer* m_pInteger;
        private Integer* tmp;

        public ManagedInt()
        {
            m_pInteger = Module1.NewInteger();
        }

        public uint BitCount()
        {
            return Module1.IntegerBitCount(m_pInteger);
        }

        public uint ByteCount()
        {
            return Module1.IntegerByteCount(m_pInteger);
        }

        /// <summary>
        /// Reads inputLen bytes from input into the integer, interpreting them with the given
        /// signedness. The caller must keep the buffer valid and at least inputLen bytes long for
        /// the call.
        /// </summary>
        public void Decode(byte* input, uint inputLen, Integer.Signedness s)
        {
            Module1.IntegerDecode(m_pInteger, input, inputLen, s);
        }

        /// <summary>
        /// This overload always decodes as SIGNED. Unsigned big-endian data whose top bit is set
        /// will read as a negative number, so use the other overload for such data.
        /// </summary>
        public void Decode(byte* input, uint inputLen)
        {
            Module1.IntegerDecode(m_pInteger, input, inputLen, Integer.Signedness.SIGNED);
        }

        /// <summary>
        /// Writes into output using outputLen bytes and returns the native result. The caller must
        /// supply a buffer of at least outputLen bytes, and ByteCount gives the minimum size for
        /// the value.
        /// </summary>
        public uint Encode(byte* output, uint outputLen, Integer.Signedness s)
        {
            return Module1.IntegerEncode(m_pInteger, output, outputLen, s);
        }

        /// <summary>
        /// This overload always encodes as SIGNED, so it must be paired with a signed decode for
        /// the value to round-trip.
        /// </summary>
        public uint Encode(byte* output, uint outputLen)
        {
            return Module1.IntegerEncode(m_pInteger, output, outputLen, Integer.Signedness.SIGNED);
        }

        public Boolean IsEven()
        {
            return Module1.IntegerIsEven(m_pInteger);
        }

        /// <summary>
        /// Returns the pointer the wrapper owns. It becomes invalid after Dispose, so callers must
        /// not keep it longer than this object.
        /// </summary>
        public Integer* GetIntegerPtr()
        {
            return m_pInteger;
        }

        /// <summary>
        /// Like the session wrapper, this nulls the pointer after freeing, so calling
        /// Dispose twice releases the native integer only once.
        /// </summary>
        private void DeleteInteger()
        {
            if (m_pInteger != null)
            {
                Module1.DeleteInteger(m_pInteger, 1u);
                m_pInteger = null;
            }
        }

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DeleteInteger();
            }
        }

        public void Dispose()
        {
            // Call the protected Dispose(bool) helper and indicate
            // that we are explicitly disposing
            this.Dispose(true);

            // Tell the garbage collector not to call the finalizer
            // when it cleans up since cleanup has already been completed
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
