/*
 * Single-method contract that receives an exception; each implementation decides how to handle it.
 */
using System;

namespace SybeLor.Objects.Interfaces
{
    public interface IXamarinInsightsErrorHandler
    {
        void HandleError(Exception exception);
    }
}
