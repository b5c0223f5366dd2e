/*
 * A table model is an array of section models.
 */
namespace PriveNo.Shared.Models.TableView
{
    public interface ILFTableModel
    {
        LFTableSectionModel[] Sections { get; }
    }
}
