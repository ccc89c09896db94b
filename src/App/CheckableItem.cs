using System.ComponentModel;

namespace App
{
    /// <summary>
    /// A list entry with a tick. Bindings hear every change of its properties.
    /// </summary>
    public sealed class CheckableItem<T> : INotifyPropertyChanged
    {
        private T item;

        private int index;

        private bool isChecked;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Item
        {
            get { return this.item; }
            set
            {
                this.item = value;
                this.OnPropertyChanged(nameof(Item));
            }
        }

        public int Index
        {
            get { return this.index; }
            set
            {
                this.index = value;
                this.OnPropertyChanged(nameof(Index));
            }
        }

        public bool IsChecked
        {
            get { return this.isChecked; }
            set
            {
                this.isChecked = value;
                this.OnPropertyChanged(nameof(IsChecked));
            }
        }

        private void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
