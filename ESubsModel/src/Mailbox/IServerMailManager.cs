/*
 * Contract for server-side mail download: DownloadAllMail takes per-key watermarks, DownloadMail
 * takes chosen items, and CancelDownloadAllMail stops the bulk download. Both downloads return
 * void, so progress and completion arrive only through the paired events; Credentials exposes the
 * DPSCredentials.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public interface IServerMailManager
    {
        event EventHandler<IncomingMailProgressEventArgs> IncomingMailProgress;
        event EventHandler<IncomingMailCompleteEventArgs> IncomingMailComplete;

        event EventHandler<IncomingMailProgressEventArgs> DownloadMailBodyProgress;
        event EventHandler<IncomingMailCompleteEventArgs> DownloadMailBodyComplete;
        
        DPSCredentials Credentials { get; }
        void DownloadAllMail(Dictionary<string, int> watermarks);
        void CancelDownloadAllMail();
        void DownloadMail(List<MailItem> items);
    }
}
