/*
 * Contract that supplies a track title, a step count and, for a given step number, the content
 * blocks making up that step.
 */
using SybeLor.Objects.Models;
using System.Collections.Generic;

namespace SybeLor.Objects.Interfaces
{
    public interface IStepHandler
    {        
        string GetTrackTitle();
        int GetCountOfSteps();        
        List<MeasurementStep> GetAllContentBlocksForStep(int stepNr);
    }
}
