namespace obmeno.ui.veltevel.control {
    public partial class ComboOCG {
    }
}
