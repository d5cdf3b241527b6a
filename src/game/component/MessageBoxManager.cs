/*
 * Fills an expandable message box from a list of message strings. Init writes every queued
 * message, one per line, into a scrollable text and the newest two into a separate preview text,
 * then hooks two buttons that switch the box's controller between index 0 and 1. Both texts are
 * rewritten only when the list is non-empty.
 */
using com.fentavan.net.socket;
using FairyGUI;
using game.tab;
using game.ui.Journey;
using System.Collections.Generic;
using UnityEngine.PlayerLoop;

namespace game.component
{
    public class MessageBoxManager
    {
        private NetWebSocket netWebSocket;
        private UI_ExpandableMessageBox ui;
        private List<string> messageQueue = new List<string>();
        public MessageBoxManager(UI_ExpandableMessageBox ui, NetWebSocket netWebSocket)
        {
            this.ui = ui;
            this.netWebSocket = netWebSocket;
        }
        public void Init()
        {
            InitMessage();
            ui.m_tackUpBtn.onClick.Add(OnClickTackUpBtn);
            ui.m_tackBackBtn.onClick.Add(OnClickTackBackBtn);
        }
        private void InitMessage()
        {
            if (messageQueue.Count == 0)
            {
                return;
            }
            // Cleared first because the loop below appends with +=, so earlier text would
            // otherwise stay ahead of the queue.
            ui.m_worldInfoText.m_content.text = "";
            for (int i = 0; i < messageQueue.Count; i++)
            {
                var message = messageQueue[i];
                ui.m_worldInfoText.m_content.text += message + "\n";
            }

            ui.m_worldInfoUnTouchText.text = "";
            // Walks from newest to oldest but keeps only the last two indices, so the preview
            // lists the newest message first: for [a, b, c] it becomes "c\nb\n", and a single
            // message gives just that one line.
            for (int i = messageQueue.Count - 1; i >= 0; i--)
            {
                var message = messageQueue[i];
                if (i == messageQueue.Count - 1 || i == messageQueue.Count - 2)
                {
                    ui.m_worldInfoUnTouchText.text += message + "\n";
                }
            }
            ui.m_worldInfoText.scrollPane.ScrollBottom();
        }
        public void Destroy() 
        {

        }
        private void OnClickTackBackBtn(EventContext context)
        {
            ui.m_takebackControl.selectedIndex = 0;

        }
        private void OnClickTackUpBtn(EventContext context)
        {
            ui.m_takebackControl.selectedIndex = 1;
            // Scrolling again after the switch to index 1 keeps the newest line in view.
            ui.m_worldInfoText.scrollPane.ScrollBottom();

        }

    }
}
