// Stand-in for the server's user-settings area of WebUIServices: the after-login notice times,
// the help-viewed time, the user's GUI settings and the newsletter settings and reminder. Each
// writes the calling user's record; the user's sessions get WebUserChanged.
using System;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>After the "do you know all functions" notice it is next due this much later.</summary>
        public static readonly TimeSpan DoYouKnowAllFunctionsNoticeInterval = TimeSpan.FromDays(14);

        /// <summary>A postponed newsletter reminder comes back this much later.</summary>
        public static readonly TimeSpan NewsletterReminderPostponement = TimeSpan.FromDays(7);

        /// <summary>A cancelled newsletter reminder is due at this time (never).</summary>
        public static readonly DateTime NewsletterReminderCancelled = new DateTime(9999, 12, 31, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>The new-function notice was shown now (it is shown at most once a day).</summary>
        public void UpdateNewFunctionUserNoticeTimeGMT()
        {
            ChangeUser(u => u.SlGuiNewFunctionUserNoticeTimeGMT = DateTime.UtcNow);
        }

        /// <summary>The "do you know all functions" notice was shown now: it is next due after the interval.</summary>
        public void UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT()
        {
            ChangeUser(u => u.SlGuiDoYouKnowAllFunctionsNoticeTimeGMT = DateTime.UtcNow + DoYouKnowAllFunctionsNoticeInterval);
        }

        /// <summary>The user confirmed the new-website notice (it is not shown again).</summary>
        public void SetNewWebNotificationNoticeConfirmationTimeGMT()
        {
            ChangeUser(u => u.SlNewWebNotificationNoticeConfirmationTimeGMT = DateTime.UtcNow);
        }

        /// <summary>The user opened the help now (the new-function notice then stays hidden).</summary>
        public void UpdatUserHelpViewedLastTimeGMT()
        {
            ChangeUser(u => u.SlGuiHelpViewedLastTimeGMT = DateTime.UtcNow);
        }

        /// <summary>Stores the user's GUI settings as sent.</summary>
        public void UpdateWEBUserGUISettings(WebGUISettings extGUISettings)
        {
            if (extGUISettings == null)
                throw Fault("No GUI settings were given.");
            ChangeUser(u =>
            {
                if (extGUISettings.ID == Guid.Empty)
                    extGUISettings.ID = u.GUISettings.ID;
                extGUISettings.ObjectVersion = DateTime.UtcNow;
                u.GUISettings = extGUISettings;
            });
        }

        /// <summary>Turns the newsletter on (to the e-mail address, which is then required) or off.</summary>
        public void ChangeNewsletterSettings(bool extNewsletterActive, string extNewsletterEmail)
        {
            if (extNewsletterActive && string.IsNullOrWhiteSpace(extNewsletterEmail))
                throw Fault("The newsletter needs an e-mail address.");
            ChangeUser(u =>
            {
                u.NewsletterActive = extNewsletterActive;
                if (extNewsletterEmail != null)
                    u.NewsletterEmail = extNewsletterEmail.Trim();
            });
        }

        /// <summary>The newsletter reminder comes again after the postponement.</summary>
        public void PostponeUserNewsletterSettingsReminder()
        {
            ChangeUser(u => u.NewsletterActivationReminderTimeGMT = DateTime.UtcNow + NewsletterReminderPostponement);
        }

        /// <summary>The newsletter reminder does not come again.</summary>
        public void CancelUserNewsletterSettingsReminder()
        {
            ChangeUser(u => u.NewsletterActivationReminderTimeGMT = NewsletterReminderCancelled);
        }

        /// <summary>Changes the calling user's record and tells its sessions.</summary>
        void ChangeUser(Action<WebUser> change)
        {
            WebUser user;
            lock (Data.SyncRoot)
            {
                user = RequireUser();
                change(user);
                user.ObjectVersion = DateTime.UtcNow;
            }
            PushUserChanged(user);
        }
    }
}
