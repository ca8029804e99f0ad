using System.Collections.Generic;
using Nordazo.Mvvm;
using Xunit;

namespace WzoryDrukowStarter.Tests
{
    public class BindableBaseTests
    {
        private class User : BindableBase
        {
            private int id;
            private string friendlyName;

            public int Id
            {
                get { return id; }
                set { SetProperty(ref id, value, nameof(Id)); }
            }

            public string FriendlyName
            {
                get { return friendlyName; }
                set { SetProperty(ref friendlyName, value, () => NotifyPropertyChanged("FullName"), nameof(FriendlyName)); }
            }
        }

        private static List<string> Notifications(User user)
        {
            var notifications = new List<string>();
            user.PropertyChanged += (sender, e) => notifications.Add(e.PropertyName);
            return notifications;
        }

        [Fact]
        public void SetProperty_AnnouncesOnlyAChangedValue()
        {
            var user = new User { Id = 1 };
            var notifications = Notifications(user);

            user.Id = 1;
            user.Id = 2;

            Assert.Equal(new[] { nameof(User.Id) }, notifications);
        }

        [Fact]
        public void SetProperty_RunsOnChangedBeforeThePropertysOwnNotification()
        {
            var user = new User { FriendlyName = "Anna" };
            var notifications = Notifications(user);

            user.FriendlyName = "Anna";
            user.FriendlyName = "Ewa";

            Assert.Equal(new[] { "FullName", nameof(User.FriendlyName) }, notifications);
        }
    }
}
