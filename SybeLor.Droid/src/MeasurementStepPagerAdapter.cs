/*
 * Creates one MeasurementDetail fragment per step of a measurement, reading the step count from
 * the handler each time Count is asked. It keeps every fragment it creates, so Remove can call
 * Remove on each one and then clear the list.
 */
using System.Collections.Generic;
using Android.App;
using Android.Support.V13.App;
using SybeLor.Droid.Fragments.Measurement;

using Selmetra.BusinessLayer;
using SybeLor.BusinessLayer.Handlers;
using SybeLor.Objects.Interfaces;

namespace SybeLor.Droid
{
	class MeasurementStepPagerAdapter : FragmentStatePagerAdapter, IRemovable
	{
		private int _measurementId;
		private MeasurementHandler _mHandler;
		private List<MeasurementDetail> steps;
        
		public MeasurementStepPagerAdapter(FragmentManager fm, MeasurementHandler m) : base(fm) 
		{
			_mHandler = m;
			_measurementId = m.measurement.Id;
			steps = new List<MeasurementDetail>();
		}

		public override int Count 
		{
			get 
			{
				return _mHandler.GetCountOfSteps();
			}
		}

		public override Fragment GetItem (int position) 
		{
			// Positions are 0-based and step numbers 1-based, so position 0 becomes step 1.
			MeasurementDetail detail = new MeasurementDetail (_measurementId, position + 1, _mHandler.GetTrackTitle (), false);
			steps.Add (detail);
			return detail;
		}

		public void Remove() 
		{
			foreach (MeasurementDetail item in steps) {
				item.Remove ();
			}
			steps.Clear ();
		}
	}
}
