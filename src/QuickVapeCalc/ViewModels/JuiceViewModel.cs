/*
 * Works out how much base to mix with a given amount of flavour juice so the juice makes up the
 * chosen percentage of the total. The juice-quantity and concentration setters skip unchanged
 * values and announce only BaseQtyRequired, whose getter recalculates on each read before
 * formatting.
 */
using System.ComponentModel;

namespace QuickVapeCalc.ViewModels
{
    class JuiceViewModel : INotifyPropertyChanged
    {
        decimal _JuiceQty = 30;

        public decimal JuiceQty
        {
            get { return _JuiceQty; }
            set
            {
                if (_JuiceQty == value) return;

                _JuiceQty = value;
                OnPropertyChanged(nameof(BaseQtyRequired));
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
                OnPropertyChanged(nameof(BaseQtyRequired));
            }
        }

        decimal _BaseQtyRequired;

        public string BaseQtyRequired
        {
            get
            {
                Calculate();
                // A whole result such as 270 shows as "270", and anything fractional shows two
                // decimals.
                return _BaseQtyRequired % 1 == 0 ? _BaseQtyRequired.ToString("N0") : _BaseQtyRequired.ToString("N2");
            }
        }

        /// <summary>
        /// The total is juice × 100 / c, and the base is that total minus the juice; with 30 and 10
        /// this gives 300 − 30 = 270. A concentration of 0 returns 0 instead of dividing by zero.
        /// </summary>
        public void Calculate() { _BaseQtyRequired = JuiceConcentration == 0 ? 0 : JuiceQty * 100 / JuiceConcentration - JuiceQty; }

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
