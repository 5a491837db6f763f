using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
namespace Dradefen.MindMap.Component
{
    public partial class NumUpDown : UserControl
    {
        public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
        public event ValueChangedEventHandler ValueChanged; 
        public class ValueChangedEventArgs : EventArgs
        {
            private double _value;
            public ValueChangedEventArgs(Double number)
            {
                _value= number;
            }
            public double Value
            {
                get {
                    return _value;
                }
            }
        }
        public NumUpDown()//构造函数进行初始化
        {
            InitializeComponent();
        }
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
                "Value", typeof(double), typeof(NumUpDown), new PropertyMetadata(double.NaN, ValueChangedCallback));
        /// <summary>
        /// Value is a double, so it is boxed and NewValue is never null here. An unset old value
        /// reads as NaN, and NaN never equals itself, so the first real value always raises
        /// ValueChanged.
        /// </summary>
        private static void ValueChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            NumUpDown control = (NumUpDown)d;
            double oldValue = double.NaN;
            if (e.OldValue != null)
            {
                oldValue = (double)e.OldValue;
            }
            if ((double)e.NewValue == oldValue)
            {
                return;
            }
            // A value set through XAML or a binding skips the CLR setter, so the text box is
            // brought in step here, unless it already shows this number (as while typing).
            double shown;
            if (control.numberTextBox != null && !(double.TryParse(control.numberTextBox.Text, out shown) && shown == (double)e.NewValue))
            {
                control.numberTextBox.Text = e.NewValue.ToString();
            }
            control.OnValueChanged((double)e.NewValue);
        }
        private void OnValueChanged(double value)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new ValueChangedEventArgs(value));
            }
        }
        public double Value//返回当前的数值
        {
            get { return (double)GetValue(ValueProperty); }
            set 
            {
                // The property is set before the text box is updated. The text box's TextChanged
                // handler then sets the same value again, which raises nothing, so one assignment
                // notifies listeners once.
                SetValue(ValueProperty, value);
                // This can be null when the setter runs before InitializeComponent has created the
                // text box.
                if (numberTextBox != null)
                {
                    numberTextBox.Text = value.ToString();
                }
            }
        }
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(
    "Increment", typeof(double), typeof(NumUpDown), null);
        public double Increment//获取当前数值增量
        {
            get { return (double)GetValue(IncrementProperty); }
            set { SetValue(IncrementProperty, value); }
        }
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(double), typeof(NumUpDown), null);
        public double Maximum //获取最大值
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(double), typeof(NumUpDown), null);
        public double Minimum//获取当前数值的最小值
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }
        private void btnLess_ButtonClick(object sender, EventArgs e)//减
        {
            // If the text does not parse, the click does nothing and the text is left as it was.
            double tmp = 0;
            if (double.TryParse(numberTextBox.Text, out tmp))
            {
                // Only Minimum is checked here, so a value above Maximum can stay above it. For
                // example, with text 12, Increment 1 and Maximum 10, the result is 11.
                tmp = tmp - this.Increment;
                if (tmp < this.Minimum)
                {
                    tmp = this.Minimum;
                }
                // Setting the text raises TextChanged, and that handler sets Value, whose callback
                // raises ValueChanged.
                numberTextBox.Text = tmp.ToString();
            }
        }
        private void btnMore_ButtonClick(object sender, EventArgs e)//加
        {
            double tmp = 0;
            // Unparsable text is left unchanged, and only Maximum is clamped here.
            if (double.TryParse(numberTextBox.Text, out tmp))
            {
                tmp = tmp + this.Increment;
                if (tmp > this.Maximum)
                {
                    tmp = this.Maximum;
                }
                numberTextBox.Text = tmp.ToString();
            }
        }
        private void txtNum_TextChanged(object sender, TextChangedEventArgs e)
        {
            double tmp = 0;
            // Every edit that parses, including values outside Minimum to Maximum, becomes Value;
            // the property callback raises ValueChanged when the number differs.
            if (double.TryParse(numberTextBox.Text, out tmp))
            {
                SetCurrentValue(ValueProperty, tmp);
            }
        }        
    }
}
