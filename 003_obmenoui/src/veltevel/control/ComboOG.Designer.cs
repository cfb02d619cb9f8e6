namespace obmeno.ui.veltevel.control {
    public partial class ComboOG {
    }
}
