namespace LantaVo.Portable
{
    /// <summary>
    /// Marks a model read from Salesforce; both model sets (Api.SalesForce.Model and Models.SalesForce) carry it.
    /// </summary>
    public interface ISalesForceEntity
    {
    }
}
