/*
 * Classifies a step's content blocks; values are set explicitly and out of declaration order, with
 * PDF at 99.
 */
namespace SybeLor.Objects.Enums
{
    public enum StepCategory
    {
        Summary = 3,
        InDetail = 4,
        Norms = 2,
        RecommendedInstruments = 1,
        Introduction = 5,
        Caution = 6,
        Warning = 7,
        Note = 8,
        PDF = 99
    }
}
