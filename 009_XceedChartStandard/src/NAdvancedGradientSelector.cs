/*
 * A swatch selector for advanced gradients that shows either the user's custom gradients or 15
 * predefined gradients of one scheme. Init restores the custom gradients from the registry gallery
 * and then fills the visible panel list. Assigning a description that no panel holds appends a new
 * custom panel. StoreGallery writes the flagged custom panels back to the registry. In custom mode
 * the visible list and the custom list hold the same panel objects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using Xceed.Chart.GLCore;
using Xceed.Chart.Utilities;
using Microsoft.Win32;

namespace Xceed.Chart.Standard
{
  [EditorBrowsable( EditorBrowsableState.Never )]
	internal class NAdvancedGradientSelector : NImageSelector
	{
		/// <summary>
		/// Picks which source Init loads; both constructors set it to true.
		/// </summary>
		protected bool		   m_bUseCustomGradients;
		/// <summary>
		/// Custom panels are kept here apart from m_arrPanels, so they survive each reload of the
		/// visible list.
		/// </summary>
		protected ArrayList m_arrCustomAdvancedGradients;

    public NAdvancedGradientSelector( Size panelSize,
                                     Size panelDistance,
                                     LayoutStrategy	layoutStrategy )
      : base( panelSize, panelDistance, layoutStrategy )
		{
      m_bUseCustomGradients = true;
			m_arrCustomAdvancedGradients = new ArrayList();
			Init();
		}

		/// <summary>
		/// Defaults are 60x60 swatches spaced 2 pixels apart, with horizontal overflow layout.
		/// </summary>
		public NAdvancedGradientSelector() : base( new Size( 60, 60 ), new Size( 2, 2 ), LayoutStrategy.lsHorizontalOverflow  )
		{
      m_bUseCustomGradients = true;
			m_arrCustomAdvancedGradients = new ArrayList();
			Init();
		}

    public ArrayList CustomAdvancedGradients
		{
			get
			{ 
				return m_arrCustomAdvancedGradients; 
			}
		}

    public GLAdvancedGradientDescription SelectedAdvancedGradientDescription
		{
			get
			{
				NAdvancedGradientPanel panel = (NAdvancedGradientPanel)SelectedPanel;
				if( panel == null )
					return null;

				return panel.AdvancedGradientDescription;
			}
			set
			{
				int index;

				// The search stops at the first panel whose description is == value; with no
				// match, index ends at Count.
				for( index = 0; index < m_arrPanels.Count; index++ )
				{
					NAdvancedGradientPanel panel = (NAdvancedGradientPanel)m_arrPanels[index];
					if( panel.AdvancedGradientDescription == value )
					{
						break;
					}
				}
				
				if( index < m_arrPanels.Count )
				{
					SelectedPanelIndex = index;
				}
				else
				{
					// An unknown description becomes a new panel and goes into both lists, so
					// later custom-mode reloads still show it.
					NAdvancedGradientPanel newPanel = new NAdvancedGradientPanel( this, 4, value );
					m_arrPanels.Add( newPanel );

					m_arrCustomAdvancedGradients.Add( newPanel );
					SelectedPanelIndex = m_arrPanels.Count - 1;

					RearrangePanels();
				}
				SmartInvalidate();
			}
		}

    public void LoadGradientsInSelector( bool										 bUseCustomGradients,
                                         AdvancedGradientScheme nAdvancedGradientScheme )
		{
			// The old selection index is kept and clamped. For example, index 20 with 15 panels
			// loaded becomes 14. With no panels the index becomes -1, and the selection is left
			// unset.
			int currentSelIndex = SelectedPanelIndex;

			ClearPanels();

			if( bUseCustomGradients )
			{
				for( int index = 0; index < m_arrCustomAdvancedGradients.Count; index++ )
				{
					m_arrPanels.Add( m_arrCustomAdvancedGradients[index] );
				}
			}
			else
			{
				// Each scheme supplies 15 predefined gradients, numbered 0 to 14.
				for( int index = 0; index < 15; index ++ )
				{
					GLAdvancedGradientDescription description = new GLAdvancedGradientDescription( null );
					description.SetPredefindedAdvancedGradient( nAdvancedGradientScheme, index );

          NAdvancedGradientPanel panel = new NAdvancedGradientPanel( this, 4, description );
					m_arrPanels.Add( panel );
				}
			}

			RearrangePanels();
			if( currentSelIndex >= m_arrPanels.Count )
				currentSelIndex = m_arrPanels.Count - 1;
			if( currentSelIndex >= 0 )
				SelectedPanelIndex = currentSelIndex;
		}

		internal void StoreGallery()
		{		
			// Custom Advanced Gradients
			NAGGalleryItem galleryItem;
			NAdvancedGradientPanel panel;
			NAdvancedGradientGallery gallery;
			gallery = new NAdvancedGradientGallery();
			// The gallery is cleared first, so only the currently flagged panels are written.
			gallery.Clear();
			for( int index = 0; index < m_arrCustomAdvancedGradients.Count; index++ )
			{
				panel = (NAdvancedGradientPanel)m_arrCustomAdvancedGradients[ index ];
				if( panel.StoreInGallery == true )
				{
					galleryItem = new NAGGalleryItem( panel.AdvancedGradientDescription, panel.Alias );
					gallery.Add( galleryItem );
				}
			}
			gallery.WriteToRegistry();
		}

		protected void Init()
		{
      // The custom list is cleared before restoring, so repeated Init calls do not duplicate
      // gallery entries.
      ClearPanels();

			m_arrCustomAdvancedGradients.Clear();

      // Restore save Advanced Gradient gallery from the registry
			NAGGalleryItem galleryItem;
			NAdvancedGradientPanel panel;
			NAdvancedGradientGallery gallery;
			gallery = new NAdvancedGradientGallery();
			for( int index = 0; index < gallery.Count; index++ )
			{
				galleryItem = (NAGGalleryItem)gallery[ index ];
				panel = new NAdvancedGradientPanel( this, 4, galleryItem.AdvancedGradientDescription );
				panel.Alias = galleryItem.Alias;
				// Restored panels are flagged so that StoreGallery writes them back.
				panel.StoreInGallery = true;
				m_arrCustomAdvancedGradients.Add( panel );
			}

			// The ags3D scheme is used only when custom gradients are turned off.
			LoadGradientsInSelector( m_bUseCustomGradients, AdvancedGradientScheme.ags3D );

      RearrangePanels();
		}

		protected void ClearPanels()
		{
			NAdvancedGradientPanel panel;
			for( int index = 0; index < m_arrPanels.Count; index++ )
			{
				panel = (NAdvancedGradientPanel)m_arrPanels[ index ];
				// Bitmaps are cleared on every visible panel. In custom mode these are the same
				// objects as the custom panels.
				panel.ClearBitmap();
			}
			m_arrPanels.Clear();
		}
	}
}
