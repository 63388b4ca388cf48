/*
 * Holds one package's row for data binding: each setter stores its value and then raises
 * PropertyChanged with that property's name, so a bound view refreshes the matching cell. Setters
 * raise the event even when the new value equals the old one.
 */
namespace Installer.UIL
{
    using System.ComponentModel;

    public class BindingPackage : INotifyPropertyChanged
    {
        private bool _select;
        public bool Select
        {
            get { return _select; }
            set
            {
                _select = value;
                NotifyPropertyChanged("Select");
            }
        }

        private string _displayname;
        public string DisplayName
        {
            get { return _displayname; }
            set
            {
                _displayname = value;
                NotifyPropertyChanged("DisplayName");
            }
        }

        private string _id;
        /// <summary>
        /// Backed by the field _id; the notifier gets the property name, not the field name,
        /// because listeners match on the public property.
        /// </summary>
        public string ProductID
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("ProductID");
            }
        }

        private string _displayversion;
        public string DisplayVersion
        {
            get { return _displayversion; }
            set
            {
                _displayversion = value;
                NotifyPropertyChanged("DisplayVersion");
            }
        }

        private string _displaystatus;
        public string DisplayStatus
        {
            get { return _displaystatus; }
            set
            {
                _displaystatus = value;
                NotifyPropertyChanged("DisplayStatus");
            }
        }

        private string _tag;
        public string Tag
        {
            get { return _tag; }
            set
            {
                _tag = value;
                NotifyPropertyChanged("Tag");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers nothing is raised, and the event args carry only the name, so a
        /// listener reads the new value back from the property.
        /// </summary>
        private void NotifyPropertyChanged(string p) { if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(p)); } }
    }
}
