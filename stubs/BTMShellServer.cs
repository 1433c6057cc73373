// Stands in for the BTMShell server and the remote phone and printer that it talks to, which run only
// on Windows with a Bluetooth radio: the phone's files and the printer's output are local folders here.
namespace BTMShell.Stubs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public class ComStream : IStream
    {
        private readonly Stream stream;

        public ComStream(Stream stream)
        {
            this.stream = stream;
        }

        public void RemoteRead(out byte pv, uint cb, out uint pcbRead)
        {
            Unsafe.SkipInit(out pv);
            pcbRead = (uint)stream.Read(MemoryMarshal.CreateSpan(ref pv, (int)cb));
        }

        public void RemoteWrite(ref byte pv, uint cb, out uint pcbWritten)
        {
            stream.Write(MemoryMarshal.CreateReadOnlySpan(ref pv, (int)cb));
            pcbWritten = cb;
        }

        public void RemoteSeek(_LARGE_INTEGER dlibMove, uint dwOrigin, out _ULARGE_INTEGER plibNewPosition)
        {
            plibNewPosition.QuadPart = (ulong)stream.Seek(dlibMove.QuadPart, (SeekOrigin)dwOrigin);
        }

        public void SetSize(_ULARGE_INTEGER libNewSize) => stream.SetLength((long)libNewSize.QuadPart);

        public void Commit(uint grfCommitFlags) => stream.Flush();

        /// <summary>
        /// Only cbSize is set here and grfStatFlag is ignored. A COM IStream::Stat also fills the
        /// type, times and mode fields, and it allocates pwcsName unless STATFLAG_NONAME is passed.
        /// </summary>
        public void Stat(out tagSTATSTG pstatstg, uint grfStatFlag)
        {
            pstatstg = new tagSTATSTG { cbSize = new _ULARGE_INTEGER { QuadPart = (ulong)stream.Length } };
        }

        public void RemoteCopyTo(IStream pstm, _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten) => throw new NotSupportedException();

        public void Revert() => throw new NotSupportedException();

        public void LockRegion(_ULARGE_INTEGER libOffset, _ULARGE_INTEGER cb, uint dwLockType) => throw new NotSupportedException();

        public void UnlockRegion(_ULARGE_INTEGER libOffset, _ULARGE_INTEGER cb, uint dwLockType) => throw new NotSupportedException();

        public void Clone(out IStream ppstm) => throw new NotSupportedException();
    }

    public class FolderCollection : CBTFTPFolderCollection
    {
        private readonly List<object> items = new List<object>();

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public void AddItem(object Item) => items.Add(Item);

        public void AddItemNoAddRef(object Item) => AddItem(Item);

        public void Clear() => items.Clear();
    }

    public abstract class Device
    {
        private readonly List<Stream> open = new List<Stream>();

        protected IStream Open(string path, FileMode mode)
        {
            var stream = new FileStream(path, mode, mode == FileMode.Open ? FileAccess.Read : FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            open.Add(stream);
            return new ComStream(stream);
        }

        public void Disconnect()
        {
            open.ForEach(stream => stream.Dispose());
            open.Clear();
        }
    }

    public class Phone : Device, IBTFTPClient, IBTBackupClient, IBTSyncHelper, IBTFTPDevicePermission
    {
        private readonly string root;
        private string current;

        public Phone(string folder, object[] address)
        {
            root = current = Path.GetFullPath(folder);
            RemoteDeviceAddress = address;
        }

        public object[] RemoteDeviceAddress { get; }

        public bool? Accepted { get; private set; }

        private string Phonebook => Path.Combine(root, "phonebook.vcf");

        /// <summary>
        /// The address, channel, PSM and transport are ignored, and no Bluetooth link is made. This
        /// stub only resets the current folder to the phone's root.
        /// </summary>
        public void Connect(object[] saDeviceAddress, byte byteSCN, uint ulPSM, uint eTransport) => current = root;

        /// <summary>
        /// Empty in this stub: no connection is made to the device at the given address and
        /// channel, unlike the server, which talks to a remote phone.
        /// </summary>
        public void Connect(object[] RemoteDeviceAddress, byte remoteServiceChannelNumber)
        {
        }

        public void Cd(string path)
        {
            var folder = path == "" || (path == ".." && current == root) ? root : Path.GetFullPath(Entry(path));
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException($"No folder '{path}' in {Pwd()}");
            }
            current = folder;
        }

        public string Pwd() => current == root ? "/" : "/" + Path.GetRelativePath(root, current);

        public void MkDir(string folderName) => Directory.CreateDirectory(Entry(folderName));

        public void Rm(string folderName)
        {
            var entry = Entry(folderName);
            if (File.Exists(entry))
            {
                File.Delete(entry);
            }
            else
            {
                Directory.Delete(entry);
            }
        }

        public CBTFTPFolderCollection Ls() => LsChild("");

        public CBTFTPFolderCollection LsChild(string folderName)
        {
            var collection = new FolderCollection();
            Names(folderName).ForEach(collection.AddItem);
            return collection;
        }

        public IStream LsInStream() => LsChildInStream("");

        public IStream LsChildInStream(string folderName)
        {
            return new ComStream(new MemoryStream(Encoding.UTF8.GetBytes(string.Concat(Names(folderName).Select(name => name + "\n")))));
        }

        public IStream DownloadFile(string FileName) => Open(Entry(FileName), FileMode.Open);

        /// <summary>
        /// FileSize is ignored. The stub writes however many bytes the caller sends, and an
        /// existing file is truncated.
        /// </summary>
        public IStream UploadFile(string FileName, ulong FileSize) => Open(Entry(FileName), FileMode.Create);

        public void Copy(string dst, string src) => File.Copy(Entry(src), Entry(dst));

        public void Rename(string dst, string src) => File.Move(Entry(src), Entry(dst));

        public void CancelReceiveData() => Disconnect();

        public void DisconnectEx(bool forced) => Disconnect();

        public IStream BackupPhonebook() => Open(Phonebook, FileMode.Open);

        public IStream RestorePhonebook(uint RestoreSize) => Open(Phonebook, FileMode.Create);

        public void StartPBAPBackup(string name, object[] RemoteDeviceAddress, byte remoteServiceChannelNumber)
        {
            StartBackup(name, RemoteDeviceAddress, remoteServiceChannelNumber);
        }

        public void StartBackup(string name, object[] RemoteDeviceAddress, byte remoteServiceChannelNumber) => File.Copy(Phonebook, name, true);

        public void StartRestore(string name, object[] RemoteDeviceAddress, byte remoteServiceChannelNumber) => File.Copy(name, Phonebook, true);

        public void StartPBAPBackupEx(object[] RemoteDeviceAddress, byte remoteServiceChannelNumber, byte supportedPbapStorages)
        {
            StartBackup("phonebook.vcf", RemoteDeviceAddress, remoteServiceChannelNumber);
        }

        public void Accept(bool forAllConnnections) => Accepted = true;

        public void Reject() => Accepted = false;

        private string Entry(string name) => Path.Combine(current, name);

        private List<string> Names(string folderName)
        {
            return Directory.EnumerateFileSystemEntries(Entry(folderName)).Select(Path.GetFileName).Order(StringComparer.Ordinal).ToList();
        }
    }

    public class Printer : Device, IBTBPPClient, IBTBPPHelper
    {
        private readonly string output;

        public Printer(string folder)
        {
            output = Path.GetFullPath(folder);
        }

        /// <summary>
        /// Empty in this stub: no link to a printer is made, and print jobs just land in the output
        /// folder.
        /// </summary>
        public void Connect(object[] RemoteDeviceAddress, byte remoteServiceChannelNumber)
        {
        }

        public IStream PrintImage(string imageName, uint imageSize) => Open(Path.Combine(output, imageName), FileMode.Create);

        public IStream PrintFileWithFormat(string imageName, uint imageSize, BT_BPP_FORMAT format) => PrintImage(imageName, imageSize);

        public void PrintFile(string bstrName, object[] saDeviceAddress, byte saChannelNumber) => PrintFileEx(bstrName, saDeviceAddress, saChannelNumber, 0);

        public void PrintFileEx(string bstrName, object[] saDeviceAddress, byte saChannelNumber, int bDeleteAfterPrint)
        {
            File.Copy(bstrName, Path.Combine(output, Path.GetFileName(bstrName)), true);
            if (bDeleteAfterPrint != 0)
            {
                File.Delete(bstrName);
            }
        }

        public void PrintFileExWithFormat(string bstrName, object[] saDeviceAddress, byte saChannelNumber, int bDeleteAfterPrint, BT_BPP_FORMAT format)
        {
            PrintFileEx(bstrName, saDeviceAddress, saChannelNumber, bDeleteAfterPrint);
        }
    }
}
