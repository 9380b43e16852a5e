/*
 * Works out how much flavour juice to add to a given amount of base so the juice ends up as the
 * chosen percentage of the whole mix. Each input setter ignores unchanged values and announces
 * only JuiceQtyRequired. That getter recalculates on every read, so bound views always show a
 * result from the current inputs.
 */
using System.ComponentModel;

namespace QuickVapeCalc.ViewModels
{
    class BaseViewModel : INotifyPropertyChanged
    {
        decimal _BaseQty = 180;

        public decimal BaseQty
        {
            get { return _BaseQty; }
            set
            {
                if (_BaseQty == value) return;

                _BaseQty = value;
                OnPropertyChanged(nameof(JuiceQtyRequired));
            }
        }

        decimal _JuiceConcentration = 10;

        public decimal JuiceConcentration
        {
            get { return _JuiceConcentration; }
            set
            {
                if (_JuiceConcentration == value) return;

                _JuiceConcentration = value;
                OnPropertyChanged(nameof(JuiceQtyRequired));
            }
        }

        decimal _JuiceQtyRequired = 20;

        public string JuiceQtyRequired
        {
            get
            {
                Calculate();
                // Whole results show without decimals, so 20 becomes "20", and others show two, so
                // 22.5 becomes "22.50".
                return _JuiceQtyRequired % 1 == 0
                    ? _JuiceQtyRequired.ToString("N0") : _JuiceQtyRequired.ToString("N2");
            }
        }

        /// <summary>
        /// Juice is c% of base plus juice, so juice = base × c / (100 − c); with 180 and 10 this
        /// gives 1800 / 90 = 20. At exactly 100 it returns 0 instead of dividing by zero.
        /// </summary>
        public void Calculate() { _JuiceQtyRequired = JuiceConcentration == 100 ? 0 : BaseQty * JuiceConcentration / (100 - JuiceConcentration); }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler changed = PropertyChanged;

            if (changed == null) return;
            changed(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
