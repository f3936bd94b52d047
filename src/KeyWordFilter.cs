/*
 * Holds one keyword filter entry; only the checkbox setter raises a change notification.
 */
using System;

namespace App
{
    public class KeyWordFilter : ObservableObject
    {
        /// <summary>
        /// Set from the clock's ticks when the object is constructed, so it is equal for objects
        /// made within one tick.
        /// </summary>
        public string Tick { get; set; } = DateTime.Now.Ticks.ToString();
        private bool _KeyWordCheckBox = false;
        public bool KeyWordCheckBox { get { return _KeyWordCheckBox; } set { _KeyWordCheckBox = value; OnPropertyChanged("KeyWordCheckBox"); } }
        public int Idx { get; set; } = 0;
        public string KeyWord { get; set; } = string.Empty;
    }
}
