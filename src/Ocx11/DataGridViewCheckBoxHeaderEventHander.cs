/*
 * The handler signature for events that carry a grid's header check-box state.
 */
namespace Ocx11
{
    public delegate void DataGridViewCheckBoxHeaderEventHander(object sender, DataGridViewCheckBoxHeaderEventArgs e);
}
