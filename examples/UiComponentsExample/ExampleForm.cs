using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Branoria.UiComponents.Example
{
    public class ExampleForm : Form
    {
        public ExampleForm()
        {
            Text = "UiComponents Example";
            ClientSize = new Size(640, 420);

            var dial = new DialCircularGauge { Name = "Dial", Bounds = new Rectangle(10, 10, 200, 200), Minimum = 0, Maximum = 100, Value = 30 };
            dial.Zones.Add(new Zone { Color = Color.OrangeRed, StartValue = 80, EndValue = 100 });
            var needle = new NeedleCircularGauge { Name = "Needle", Bounds = new Rectangle(220, 10, 200, 200), Minimum = -50, Maximum = 50, Value = 10 };
            needle.Zones.Add(new Zone { Color = Color.LimeGreen, StartValue = -10, EndValue = 10 });
            foreach (var gauge in new CircularGauge[] { dial, needle })
            {
                // The title shows the gauge name and the value to one decimal, for example "Dial:
                // 30.0".
                gauge.PointerValueChanged += (sender, e) => Text = ((Control)sender).Name + ": " + e.Pointer.Value.ToString("F1");
                Controls.Add(gauge);
            }

            // Every cell of the column is made from its template: 0x0 to 0xFFFF, edited in hexadecimal.
            var column = new DataGridViewNumericUpDownColumn { HeaderText = "Address", Width = 120 };
            column.CellTemplate = new DataGridViewNumericUpDownCell { Minimum = 0, Maximum = 0xFFFF, Hexadecimal = true };
            var grid = new DataGridView { Bounds = new Rectangle(430, 10, 200, 200), AllowUserToAddRows = false };
            grid.Columns.Add(column);
            foreach (var address in new[] { "0x10", "0xFF", "0x1234" })
            {
                grid.Rows.Add(address);
            }
            Controls.Add(grid);

            var button = new Button { Text = "Loading", Bounds = new Rectangle(10, 230, 100, 30) };
            button.Click += (sender, e) =>
            {
                // Each click opens a new LoadingForm.
                var loading = new LoadingForm(this);
                loading.ShowAsync(true);
                // After 2000 ms the continuation runs on a thread-pool thread, so CloseAsync is
                // called off the UI thread.
                Task.Delay(2000).ContinueWith(task => loading.CloseAsync());
            };
            Controls.Add(button);
        }
    }
}
