/*
 * A WPF control that holds three backlight levels (main, WASD and arrows) on sliders, previews
 * each as a fill opacity and enables an apply button while any level differs from a saved
 * snapshot. Levels are exposed as bytes, which are the slider position multiplied by 20.
 * SaveValues takes the snapshot, Reset returns the sliders to it, and ResetToDefaults returns them
 * to the levels last passed to SetDefaults. Slider changes go through Event_Lighting_ValueChanged,
 * which redraws the previews and then refreshes the apply button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

namespace STRIKETE
{
	public partial class LightingMode : UserControl
	{
		private const	byte		MaximumValue					= 5;


		/// <summary>
		/// Snapshot that IsApplyNeeded compares against; it starts at 0 until SaveValues runs.
		/// </summary>
		private			byte		m_savedMainValue				= 0;
		private			byte		m_savedWasdValue				= 0;
		private			byte		m_savedArrowsValue				= 0;
		/// <summary>
		/// Levels used only by ResetToDefaults.
		/// </summary>
		private			byte		m_defaultMainValue				= 0;
		private			byte		m_defaultWasdValue				= 0;
		private			byte		m_defaultArrowsValue			= 0;





		public LightingMode()
		{
			InitializeComponent();
			UpdateUi();
		}



		#region BackgroundHighlight Property
		[System.ComponentModel.Category( "Brushes" )]
		public System.Windows.Media.Brush BackgroundHighlight
		{
			get { return w_backgroundColour.Fill; }
			set { w_backgroundColour.Fill = value; }
		}

		#endregion
		#region IsApplyNeeded Property //--------------------------------------
		public bool IsApplyNeeded
		{
			get
			{
				// True while some slider differs from its saved level.
				bool status					= false;

				if ( GetValue( w_mainSlider ) != m_savedMainValue )
					status					= true;
				if ( GetValue( w_wasdSlider ) != m_savedWasdValue )
					status					= true;
				if ( GetValue( w_arrowsSlider ) != m_savedArrowsValue )
					status					= true;

				return status;
			}
		}
        #endregion //IsApplyNeeded Property


        #region MainBacklight Property
        public byte MainBacklight
		{
			get { return GetValue( w_mainSlider ); }
			set { SetValue( w_mainSlider, value ); }
		}

		#endregion
		#region WasdBacklight Property
		public byte WasdBacklight
		{
			get { return GetValue( w_wasdSlider ); }
			set { SetValue( w_wasdSlider, value ); }
		}

		#endregion
		#region ArrowsBacklight Property
		public byte ArrowsBacklight
		{
			get { return GetValue( w_arrowsSlider ); }
			set { SetValue( w_arrowsSlider, value ); }
		}

		#endregion



		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			UpdateApplyStatus();
		}



		/// <summary>
		/// Only stores the levels; the sliders do not move until ResetToDefaults is called.
		/// </summary>
		public void SetDefaults( byte main, byte wasd, byte arrows )
		{
			m_defaultMainValue				= main;
			m_defaultWasdValue				= wasd;
			m_defaultArrowsValue			= arrows;
		}

		public void ApplyLocalizationStrings()
		{
			w_reset.Content					= Pr0fileEditorForms.Localize.Reset.ToUpper();
			w_apply.Content					= Pr0fileEditorForms.Localize.Apply.ToUpper();
		}

		public void SaveValues()
		{
			m_savedMainValue				= GetValue( w_mainSlider );
			m_savedWasdValue				= GetValue( w_wasdSlider );
			m_savedArrowsValue				= GetValue( w_arrowsSlider );
			UpdateApplyStatus();
		}

		public void Reset()
		{
			MainBacklight					= m_savedMainValue;
			WasdBacklight					= m_savedWasdValue;
			ArrowsBacklight					= m_savedArrowsValue;
		}

		public void ResetToDefaults()
		{
			MainBacklight					= m_defaultMainValue;
			WasdBacklight					= m_defaultWasdValue;
			ArrowsBacklight					= m_defaultArrowsValue;
		}



		private byte GetValue( Slider slider )
		{
			// Scales the slider position by 20 and truncates it, so 2.5 becomes 50 and 2.56
			// becomes 51.
			return (byte) ( slider.Value * 20 );
		}

		private void SetValue( Slider slider, byte value )
		{
			// Inverse of GetValue: 100 becomes 5.0 and 50 becomes 2.5.
			slider.Value					= value / 20.0;
		}

		private void UpdateApplyStatus()
		{
			// Returns early while the apply button is not yet set, so there is nothing to enable.
			if ( w_apply == null )
				return;

			w_apply.IsEnabled				= IsApplyNeeded;
		}

		private void UpdateUi()
		{
			// Opacity is the fraction of the slider range, so a value of 3 on a maximum of 5 gives
			// 0.6.
			w_backlightMain.Fill.Opacity	= w_mainSlider.Value / w_mainSlider.Maximum;
			w_backlightWasd.Fill.Opacity	= w_wasdSlider.Value / w_wasdSlider.Maximum;
			w_backlightArrows.Fill.Opacity	= w_arrowsSlider.Value / w_arrowsSlider.Maximum;
		}



		private void Event_Lighting_ValueChanged( object sender, RoutedEventArgs e )
		{
			UpdateUi();
			UpdateApplyStatus();
		}
	}
}
