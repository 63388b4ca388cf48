/*
 * Holds installer-wide data for binding: identity, description, links, products, frames,
 * architecture and license. Caption and Agreement raise PropertyChanged when their value changes,
 * so bound views refresh. The other properties are plain auto-properties that raise no
 * notification.
 */
using Installer.BLL;
using System.ComponentModel;

namespace Installer.BLL {
    public class InstallerDetails : INotifyPropertyChanged {
        private string _caption;
        public System.Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Private auto-property used as the backing store for Agreement.
        /// </summary>
        private string _agreement {get; set;}
        public Link HomePage { get; set; }
        public Link Video { get; set; }
        public Link Help { get; set; }
        public Link Promotion { get; set; }
        public Product[] Products { get; set; }
        public Frame[] Frames { get; set; }
        public Business.Architecture Architecture { get; set; }
        /// <summary>
        /// Derived from Architecture: only x64 gives "(64-bit)"; every other value, including the
        /// default, gives "(32-bit)".
        /// </summary>
        public string Bitness {
            get {
                if (this.Architecture == Business.Architecture.x64)
                    return "(64-bit)";

                return "(32-bit)";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;	
        private void NotifyPropertyChanged(string propertyName = "")
		{
			// Copying the delegate to a local first means a handler removed between the null check
			// and the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        public string Caption
        {
            get
            {
                return this._caption;
            }

            set                                    
            {                                      
                // Strings compare by value, so assigning the same text again raises no event.
                if (value != this._caption)         
                {
                    this._caption = value;
                    NotifyPropertyChanged("Caption");        
                }
            }
        }

        public string Agreement
        {
            get
            {
                return this._agreement;
            }

            set                                       
            {                                        
                if (value != this._agreement)          
                {
                    this._agreement = value;
                    NotifyPropertyChanged("Agreement");           
                }
            }
        }

        //flag to indicate if current msi/exe has multiple languages
        public bool IsMultilang { get; set; }

        public XQuestKeyData License;
    }
}
