using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Infrastructure.Core
{
    /// <summary>
    /// Base of the bindable models: raises PropertyChanged for the named property (the caller's
    /// own name when none is given).
    /// </summary>
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
