// Stand-in for the outside FTPLib library, which can't be had: written from its callers
// (AddKC600, RefreshKC600, TransmitKC600, UpdateSoft), with only the members they use.
// Transfers go through System.Net.FtpWebRequest: port 21, passive mode, binary.
using System;
using System.IO;
using System.Net;

namespace FTPLib
{
    public class FTP
    {
        private const int CHUNK_SIZE = 4096;
        private const int TIMEOUT_MS = 10000;

        private string host;
        private NetworkCredential credentials;
        // The transfer in progress: the local file, the FTP data stream and, for a download,
        // the response that owns the data stream.
        private FileStream localFile;
        private Stream remoteStream;
        private FtpWebRequest uploadRequest;
        private FtpWebResponse downloadResponse;
        private readonly byte[] buffer = new byte[CHUNK_SIZE];

        /// <summary>True once a Connect has logged in, until Disconnect.</summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Logs in to check the server and the account. Never throws: on failure IsConnected stays
        /// false. Each transfer then opens its own FTP session with these credentials.
        /// </summary>
        public void Connect(string host, string user, string pass)
        {
            Disconnect();
            this.host = host;
            credentials = new NetworkCredential(user, pass);
            try
            {
                FtpWebRequest request = NewRequest("", WebRequestMethods.Ftp.PrintWorkingDirectory);
                request.GetResponse().Close();
                IsConnected = true;
            }
            catch (Exception)
            {
                IsConnected = false;
            }
        }

        public void OpenDownload(string remote, string local)
        {
            OpenDownload(remote, local, false);
        }

        /// <summary>
        /// Starts downloading remote into local. With resume, an existing local file is kept and
        /// the download starts at its length.
        /// </summary>
        public void OpenDownload(string remote, string local, bool resume)
        {
            CloseTransfer();
            FtpWebRequest request = NewRequest(remote, WebRequestMethods.Ftp.DownloadFile);
            request.ContentOffset = resume && File.Exists(local) ? new FileInfo(local).Length : 0;
            downloadResponse = (FtpWebResponse)request.GetResponse();
            remoteStream = downloadResponse.GetResponseStream();
            try
            {
                localFile = new FileStream(local, resume ? FileMode.Append : FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                CloseTransfer();
                throw;
            }
        }

        /// <summary>Starts uploading local as remote.</summary>
        public void OpenUpload(string local, string remote)
        {
            CloseTransfer();
            localFile = new FileStream(local, FileMode.Open, FileAccess.Read);
            try
            {
                uploadRequest = NewRequest(remote, WebRequestMethods.Ftp.UploadFile);
                remoteStream = uploadRequest.GetRequestStream();
            }
            catch (Exception)
            {
                CloseTransfer();
                throw;
            }
        }

        /// <summary>
        /// Moves one chunk and returns its byte count; returns 0 once the file is complete and
        /// closed (or when no download is open).
        /// </summary>
        public long DoDownload()
        {
            if (downloadResponse == null)
            {
                return 0;
            }
            int count = remoteStream.Read(buffer, 0, buffer.Length);
            if (count > 0)
            {
                localFile.Write(buffer, 0, count);
                return count;
            }
            CloseTransfer();
            return 0;
        }

        /// <summary>
        /// Moves one chunk and returns its byte count; returns 0 once the file is complete on the
        /// server (its reply to the transfer has been read) or when no upload is open.
        /// </summary>
        public long DoUpload()
        {
            if (uploadRequest == null)
            {
                return 0;
            }
            int count = localFile.Read(buffer, 0, buffer.Length);
            if (count > 0)
            {
                remoteStream.Write(buffer, 0, count);
                return count;
            }
            remoteStream.Close();
            remoteStream = null;
            uploadRequest.GetResponse().Close();
            CloseTransfer();
            return 0;
        }

        /// <summary>Drops any transfer still open and forgets the login.</summary>
        public void Disconnect()
        {
            CloseTransfer();
            IsConnected = false;
        }

        private FtpWebRequest NewRequest(string remote, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + remote);
            request.Method = method;
            request.Credentials = credentials;
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            request.Timeout = TIMEOUT_MS;
            request.ReadWriteTimeout = TIMEOUT_MS;
            return request;
        }

        private void CloseTransfer()
        {
            try
            {
                if (remoteStream != null)
                {
                    remoteStream.Close();
                }
                if (downloadResponse != null)
                {
                    downloadResponse.Close();
                }
            }
            catch (Exception)
            {
            }
            if (localFile != null)
            {
                localFile.Close();
            }
            localFile = null;
            remoteStream = null;
            uploadRequest = null;
            downloadResponse = null;
        }
    }
}
