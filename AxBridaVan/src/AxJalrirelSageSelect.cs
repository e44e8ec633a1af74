namespace AxBridaVan
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Wrapper of the select control, with the events that AxJalrirelSageSelectEventMulticaster
    /// raises on it; the sink connects to the control object itself, as the wizard's does. The class
    /// id is the one of BridaVan.JalrirelSageSelectClass.
    /// </summary>
    [DefaultEvent("RecSelected"), DesignTimeVisible(true), AxHost.ClsidAttribute("{ff0c36d8-e8e7-4e7d-a223-0d1b2f287c20}")]
    public class AxJalrirelSageSelect : AxHost
    {
        private AxJalrirelSageSelectEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public AxJalrirelSageSelect() :
                base("ff0c36d8-e8e7-4e7d-a223-0d1b2f287c20")
        {
        }

        /// <summary>
        /// Named ClickEvent so that it does not hide Control.Click.
        /// </summary>
        public event EventHandler ClickEvent;

        public event __JalrirelSageSelect_RecSelectedEventHandler RecSelected;

        protected override void CreateSink()
        {
            // A failure to connect is swallowed: the control still works, but raises no event.
            try
            {
                this.eventMulticaster = new AxJalrirelSageSelectEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(BridaVan.__JalrirelSageSelect));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            if (ClickEvent != null) ClickEvent(sender, e);
        }

        internal void RaiseOnRecSelected(object sender, __JalrirelSageSelect_RecSelectedEvent e)
        {
            if (RecSelected != null) RecSelected(sender, e);
        }
    }

    public class __JalrirelSageSelect_RecSelectedEvent
    {
        public short recNo;

        /// <summary>
        /// Writable, like recNo: the multicaster hands both back to the control.
        /// </summary>
        public string recRef;

        public __JalrirelSageSelect_RecSelectedEvent(short recNo, string recRef)
        {
            this.recNo = recNo;
            this.recRef = recRef;
        }
    }

    public delegate void __JalrirelSageSelect_RecSelectedEventHandler(object sender, __JalrirelSageSelect_RecSelectedEvent e);
}
