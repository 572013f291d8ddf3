using SybeLor.BusinessLayer.Repositories;
using Selmetra.BusinessLayer.Helpers;
using SybeLor.Objects.Enums;

namespace SybeLor.BusinessLayer.Helpers
{
    /// <summary>
    /// Handler for result of the webservice request
    /// </summary>
    /// <param name="isSuccess">boolean if connection was successful of not</param>
    public delegate void WebserviceCallResult(bool isSuccess);
}
