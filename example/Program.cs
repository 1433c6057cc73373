/*
 * Runs one stubbed phone and one stubbed printer through each client interface in turn, all inside
 * a temporary folder that is deleted at the end. The same Phone object serves as the FTP, backup
 * and sync client, so a file written through one interface is read back through another. The
 * phonebook.vcf that RestorePhonebook writes is the file that BackupPhonebook and StartBackup
 * later read.
 */
namespace BTMShell.Example
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using BTMShell.Stubs;

    public static class Program
    {
        public static void Main()
        {
            var work = Directory.CreateTempSubdirectory("btmshell-").FullName;
            var address = new object[] { (byte)0x00, (byte)0x1A, (byte)0x7D, (byte)0xDA, (byte)0x71, (byte)0x13 };
            var phone = new Phone(Directory.CreateDirectory(Path.Combine(work, "phone")).FullName, address);

            IBTFTPClient ftp = phone;
            ftp.Connect(address, 0, 0, 0);
            ftp.MkDir("Notes");
            ftp.Cd("Notes");
            var first = Encoding.UTF8.GetBytes("Buy milk");
            // The upload streams stay open until Disconnect. The Commit in Write flushes them, and
            // that flush is what lets the download below see the bytes.
            Write(ftp.UploadFile("first.txt", (ulong)first.Length), first);
            var second = Encoding.UTF8.GetBytes("Call home");
            Write(ftp.UploadFile("second.txt", (ulong)second.Length), second);
            // Names come back in ordinal order, so this prints "/Notes: first.txt, second.txt".
            Console.WriteLine($"{ftp.Pwd()}: {string.Join(", ", ftp.Ls().Cast<string>())}");
            Console.WriteLine($"first.txt: {Read(ftp.DownloadFile("first.txt"))}");
            try
            {
                // Cd throws before it changes the current folder, so the session stays in /Notes.
                ftp.Cd("Missing");
            }
            catch (DirectoryNotFoundException e)
            {
                Console.WriteLine($"refused: {e.Message}");
            }
            ftp.Disconnect();

            IBTBackupClient backup = phone;
            backup.Connect(address, 0);
            var phonebook = Encoding.UTF8.GetBytes("BEGIN:VCARD\r\nVERSION:2.1\r\nN:Doe;Jane\r\nEND:VCARD\r\nBEGIN:VCARD\r\nVERSION:2.1\r\nN:Roe;Rick\r\nEND:VCARD\r\n");
            // RestorePhonebook writes phonebook.vcf at the phone's root, whatever folder the FTP
            // session was left in.
            Write(backup.RestorePhonebook((uint)phonebook.Length), phonebook);
            // Splitting on the marker gives one more piece than there are cards: two cards give 3
            // pieces, so the count is 2.
            var cards = Read(backup.BackupPhonebook()).Split("BEGIN:VCARD").Length - 1;
            Console.WriteLine($"backed up {cards} vCards");
            backup.Disconnect();

            var local = Path.Combine(work, "phonebook-backup.vcf");
            IBTSyncHelper sync = phone;
            sync.StartBackup(local, address, 0);
            Console.WriteLine($"sync helper backed up {new FileInfo(local).Length} bytes to {local}");

            var printed = Directory.CreateDirectory(Path.Combine(work, "printed")).FullName;
            IBTBPPHelper printer = new Printer(printed);
            printer.PrintFile(local, address, 0);
            Console.WriteLine($"printed: {string.Join(", ", Directory.GetFiles(printed).Select(Path.GetFileName))}");
            Directory.Delete(work, true);
        }

        /// <summary>
        /// The span starts at bytes[0], so an empty array throws IndexOutOfRangeException before
        /// anything is written.
        /// </summary>
        private static void Write(IStream stream, byte[] bytes)
        {
            stream.RemoteWrite(ref bytes[0], (uint)bytes.Length, out _);
            stream.Commit(0);
        }

        /// <summary>
        /// Stat sizes the buffer to the whole stream, and the read starts at the stream's current
        /// position. A single read may return fewer bytes, so only the first `read` bytes are
        /// decoded. An empty stream gives a zero-length array, and bytes[0] then throws.
        /// </summary>
        private static string Read(IStream stream)
        {
            stream.Stat(out var stat, 1);
            var bytes = new byte[stat.cbSize.QuadPart];
            stream.RemoteRead(out bytes[0], (uint)bytes.Length, out var read);
            return Encoding.UTF8.GetString(bytes, 0, (int)read);
        }
    }
}
