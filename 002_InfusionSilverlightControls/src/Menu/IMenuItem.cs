/*
 * Contract for menu entries: a settable parent Menu and YOffset, plus read-only RealWidth and
 * RealHeight values.
 */
namespace Infusion.Silverlight.Controls.Menu {
    public interface IMenuItem {
        Menu ParentMenu {
            get;
            set;
        }

        double YOffset {
            get;
            set;
        }

        double RealWidth {
            get;
        }

        double RealHeight {
            get;
        }
    }
}
