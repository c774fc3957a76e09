/*
 * Empty subclass of ModelBase, holding only the Id it inherits.
 */
namespace Alpata.Model.General
{
    public class ModelLangBase : ModelBase
    {
    }
}
