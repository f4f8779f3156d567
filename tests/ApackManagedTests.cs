/*
 * Round-trip tests for the native archive, big-integer and session wrappers, driven directly
 * through unsafe pointers. Each archive test builds a CApackArchive and a CFilePackager on the
 * stack and hands their addresses to an ApackManaged before any archive call. The archive is
 * written and closed, then reopened and read. The ManagedInt tests decode big-endian byte arrays
 * and encode them again, signed and unsigned. The session test reaches an internal class by
 * reflection.
 */
using System;
using System.IO;
using ApackManagedLib;
using ManagedLib;
using Xunit;

namespace Brareza.Tests
{
    public unsafe class ApackManagedTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own empty directory
        /// under the temp path.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "apack-" + Guid.NewGuid().ToString("N"));

        public ApackManagedTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // The delete is recursive, so extracted files and the archive go with the directory.
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void ArchiveOfTwoFilesGivesBackOneByteForByte()
        {
            string source = Path.Combine(m_dir, "in"), target = Path.Combine(m_dir, "out");
            string archiveFile = Path.Combine(m_dir, "export.apk");
            Directory.CreateDirectory(source);
            Directory.CreateDirectory(target);
            // One file larger than 65536 bytes and one small one. A fixed seed makes the random
            // contents the same on every run.
            byte[] evt = new byte[70000], task = new byte[5000];
            Random random = new Random(6);
            random.NextBytes(evt);
            random.NextBytes(task);
            File.WriteAllBytes(Path.Combine(source, "~evt.dat"), evt);
            File.WriteAllBytes(Path.Combine(source, "~task.dat"), task);

            CApackArchive archive = new CApackArchive();
            // The packager holds the address of the archive local, and ApackManaged is given the
            // addresses of all three locals. They stay valid only while this method runs, which is
            // why every use happens inside the using block.
            CFilePackager packager = new CFilePackager(&archive);
            ARCHIVE_HEADER header = new ARCHIVE_HEADER();
            using (ApackManaged apack = new ApackManaged())
            {
                apack.m_pCApack = &archive;
                apack.m_pCFileP = &packager;
                apack.pArchiveHeader = &header;

                // Creating, adding and closing must finish before the same instance can reopen the
                // file for reading. Zero means success on every call.
                Assert.Equal(0, apack.CreateArchive(archiveFile));
                // The second argument is the directory the file sits in. The entry is later found
                // by its bare name "~evt.dat".
                Assert.Equal(0, apack.AddFile(Path.Combine(source, "~evt.dat"), source));
                Assert.Equal(0, apack.AddFile(Path.Combine(source, "~task.dat"), source));
                Assert.Equal(0, apack.Close());

                Assert.Equal(0, apack.OpenArchiveFile(archiveFile));
                Assert.Equal(0, apack.ExtractFileFromArchive("~evt.dat", target));
                // Asking for a name that was never added gives a nonzero code rather than an
                // exception.
                Assert.NotEqual(0, apack.ExtractFileFromArchive("~cfgset.dat", target));
                Assert.Equal(0, apack.Close());
            }

            Assert.Equal(evt, File.ReadAllBytes(Path.Combine(target, "~evt.dat")));
            // Only the requested entry is extracted: "~task.dat" stays in the archive, and the
            // failed request leaves no file behind.
            Assert.Equal(new[] { "~evt.dat" }, Array.ConvertAll(Directory.GetFiles(target), Path.GetFileName));
        }

        [Fact]
        public void OpeningAMissingArchiveIsReportedByTheReturnCode()
        {
            CApackArchive archive = new CApackArchive();
            CFilePackager packager = new CFilePackager(&archive);
            using (ApackManaged apack = new ApackManaged())
            {
                apack.m_pCApack = &archive;
                apack.m_pCFileP = &packager;

                // No header pointer is set here. A nonexistent path only makes the open return
                // nonzero, and a later extract also fails.
                Assert.NotEqual(0, apack.OpenArchiveFile(Path.Combine(m_dir, "missing.apk")));
                Assert.NotEqual(0, apack.ExtractFileFromArchive("~evt.dat", m_dir));
            }
        }

        [Fact]
        public void ManagedIntDecodesAndEncodesBigEndian()
        {
            byte[] input = { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF, 0x10 };
            byte[] output = new byte[12];
            using (ManagedInt value = new ManagedInt())
            {
                fixed (byte* pInput = input)
                    value.Decode(pInput, (uint)input.Length, Integer.Signedness.UNSIGNED);
                // Nine bytes with a top byte of 0x01 give 8 × 8 + 1 = 65 bits. The magnitude needs
                // all 9 bytes.
                Assert.Equal(65u, value.BitCount());
                Assert.Equal(9u, value.ByteCount());
                // Evenness comes from the last byte, 0x10.
                Assert.True(value.IsEven());
                fixed (byte* pOutput = output)
                    Assert.Equal(12u, value.Encode(pOutput, 12, Integer.Signedness.UNSIGNED));
            }
            // Encoding into a 12-byte buffer right-aligns the 9 bytes and pads the front with
            // three zero bytes.
            Assert.Equal(new byte[] { 0, 0, 0, 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF, 0x10 }, output);
        }

        [Fact]
        public void ManagedIntSignedRoundTripKeepsNegativeValues()
        {
            byte[] input = { 0xFF, 0x7F };   // -129 in two's complement
            byte[] output = new byte[4];
            using (ManagedInt value = new ManagedInt())
            {
                fixed (byte* pInput = input)
                    value.Decode(pInput, (uint)input.Length);
                // BitCount measures the magnitude: 129 is 0x81, which needs 8 bits. 129 is odd,
                // hence IsEven is false.
                Assert.Equal(8u, value.BitCount());
                Assert.False(value.IsEven());
                fixed (byte* pOutput = output)
                    value.Encode(pOutput, 4);
                // A signed encode into 4 bytes sign-extends with 0xFF.
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0x7F }, output);

                fixed (byte* pOutput = output)
                    value.Encode(pOutput, 4, Integer.Signedness.UNSIGNED);
                // The unsigned encode of the same value writes only its magnitude 0x81, with zero
                // padding.
                Assert.Equal(new byte[] { 0, 0, 0, 0x81 }, output);
            }
        }

        [Fact]
        public void ClientSecureSessionGivesItsKeyAndEncryptsAsAStream()
        {
            // Messaging/ClientSS.cs (internal to Brareza.DSSDK) over ManagedLib.ClientSecureSession
            Type type = typeof(Brareza.DSSDK.Group).Assembly.GetType("Brareza.DSSDK.Messaging.ClientSS");
            // The true flag lets Activator call a non-public constructor.
            object session = Activator.CreateInstance(type, true);
            byte[] key = (byte[])type.GetMethod("GetSessionKey").Invoke(session, null);
            Assert.Equal(32, key.Length);
            string message = "Request=CheckSchedules\nCheck-All=Yes\nComputer=5000001\n";
            byte[] first = (byte[])type.GetMethod("Encrypt").Invoke(session, new object[] { message });
            byte[] second = (byte[])type.GetMethod("Encrypt").Invoke(session, new object[] { message });
            // The encrypted buffer ends in a zero byte, and the plain request text does not appear
            // in it.
            Assert.Equal(0, first[first.Length - 1]);
            Assert.DoesNotContain("CheckSchedules", System.Text.Encoding.Default.GetString(first));
            // Encrypting the same message twice gives different bytes, so each call advances the
            // session's state.
            Assert.NotEqual(first, second);
            // too short for its encrypted form to fit the buffer: an empty string, nothing past the buffer
            Assert.Equal(new byte[] { 0 }, (byte[])type.GetMethod("Encrypt").Invoke(session, new object[] { "A=1" }));
        }
    }
}
