/*
 * Keeps network, application, launch and install status as bindable properties and raises
 * PropertyChanged whenever one of them changes. The constructor fills NetworkState once and then
 * recomputes it each time the system reports a change in network availability. The other three
 * properties are only stored and announced through their setters.
 */
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Resources;

namespace Dradefen.MindMap.Component
{
    public class OutOfBrowserViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public OutOfBrowserViewModel()
        {
            // The status is read here because the availability event only fires on later changes,
            // so NetworkState has a value from construction on.
            UpdateConnectionStatus();
            NetworkChange.NetworkAvailabilityChanged += OnAvailabilityChanged;
        }

        string _networkState;
        public string NetworkState
        {
            get
            {
                return _networkState;
            }
            set
            {
                // Assigning the same text again raises nothing, so an availability event that
                // leaves the status unchanged does not notify listeners.
                if (_networkState != value)
                {
                    _networkState = value;
                    OnPropertyChanged("NetworkState");
                }
            }
        }

        string _applicationState;
        public string ApplicationState
        {
            get
            {
                return _applicationState;
            }
            set
            {
                if (_applicationState != value)
                {
                    _applicationState = value;
                    OnPropertyChanged("ApplicationState");
                }
            }
        }

        string _launchState;
        public string LaunchState
        {
            get
            {
                return _launchState;
            }
            set
            {
                if (_launchState != value)
                {
                    _launchState = value;
                    OnPropertyChanged("LaunchState");
                }
            }
        }

        bool _canInstall;
        public bool CanInstall
        {
            get
            {
                return _canInstall;
            }
            set
            {
                if (_canInstall != value)
                {
                    _canInstall = value;
                    OnPropertyChanged("CanInstall");
                }
            }
        }

        void UpdateConnectionStatus()
        {
            // NetworkState holds display text looked up from resources, not a flag, so listeners
            // should not compare it against fixed strings.
            NetworkState = NetworkInterface.GetIsNetworkAvailable() ? Utility.GetResource("ConnectionStatusOnline") : Utility.GetResource("ConnectionStatusOffline");
        }


        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so one removed between the null check and
            // the call is not invoked as null.
            var eh = PropertyChanged;

            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void OnAvailabilityChanged(object sender, EventArgs e)
        {
            // The event arguments are ignored and availability is queried again.
            UpdateConnectionStatus();
        }
    }
}
