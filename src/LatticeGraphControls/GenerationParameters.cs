/*
 * Exposes the inherited generation settings as categorised properties for a property grid and sets
 * their defaults in the constructor. Setting Layering or FromGreatest updates several related
 * direction flags together, and Width has a minimum of 2.
 */
using System;
using System.Drawing;

namespace LatticeGraphControls
{
	[Serializable]
	public class GenerationParameters : M_generationParams_t
	{
		private Point scale = new Point(3, 3);

		public GenerationParameters()
		{
			// Layering is set before FromGreatest because the FromGreatest setter reads the
			// layering value to decide DiagramLayer_FromMax.
			Layering = M_DiagaramLayer_Layering_t.DIAGRAMLAYER_TRUE;
			FromGreatest = true;
			Width = 20;
			Cross_Reduction = M_DiagramLayer_Cross_Reduction_t.DIAGRAMLAYER_BARY_CENTER_DIQ;
			DiagramLayer_DataType = M_DiagramLayer_DataType_t.DIAGRAM_MATRIX_INCID;
			GenerationMethod = M_generation_method_t.M_GENERATION_METHOD_GEOMETRIC;
		}

		[System.ComponentModel.Category("Layered Method")]
		public M_DiagaramLayer_Layering_t Layering
		{
			get
			{
				return DiagaramLayer_Layering;
			}
			set
			{
				DiagaramLayer_Layering = value;
				// Turning layering off forces FromGreatest to true, and through that setter
				// DiagramLayer_FromMax ends false and DiagramLevel_FromMin false.
				if (DiagaramLayer_Layering == M_DiagaramLayer_Layering_t.DIAGRAMLAYER_FALSE)
				{
					FromGreatest = true;
				}
			}
		}

		[System.ComponentModel.Category("Layered Method")]
		public M_DiagramLayer_Cross_Reduction_t Cross_Reduction
		{
			get
			{
				return DiagramLayer_Cross_Reduction;
			}
			set
			{
				DiagramLayer_Cross_Reduction = value;
			}
		}

		[System.ComponentModel.Category("General")]
		public M_generation_method_t GenerationMethod
		{
			get
			{
				return Generation_method;
			}
			set
			{
				Generation_method = value;
			}
		}

		[System.ComponentModel.Category("General")]
		public Point Scale
		{
			get
			{
				return scale;
			}
			set
			{
				scale = value;
			}
		}

		[System.ComponentModel.Category("General")]
		public bool FromGreatest
		{
			get
			{
				return DiagramGeometric_FromGreatest;
			}
			set
			{
				// One value drives three flags: true sets the geometric and layer flags and clears
				// the level flag, then the layer flag is dropped again while layering is off.
				DiagramGeometric_FromGreatest = value;
				DiagramLayer_FromMax = value;
				DiagramLevel_FromMin = !value;
				if (DiagramLayer_FromMax && DiagaramLayer_Layering == M_DiagaramLayer_Layering_t.DIAGRAMLAYER_FALSE)
				{
					DiagramLayer_FromMax = false;
				}
			}
		}

		[System.ComponentModel.Category("Layered Method")]
		public uint Width
		{
			get
			{
				return DiagramLayer_cg_width;
			}
			set
			{
				// Values below 2 are raised to 2, so 0 or 1 become 2.
				DiagramLayer_cg_width = Math.Max(value, 2u);
			}
		}
	}
}
