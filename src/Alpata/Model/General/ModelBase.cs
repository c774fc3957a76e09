/*
 * Empty subclass of ModelCoreBase; it adds nothing to the inherited Id.
 */
namespace Alpata.Model.General
{
    public class ModelBase : ModelCoreBase
    {
    }
}
