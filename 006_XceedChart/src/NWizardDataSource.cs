/*
 * Supplies sample data for charts: fixed integer and decimal tables added to a series cyclically,
 * a cardioid curve as value and angle pairs, and computed height fields for grid and mesh
 * surfaces. Every member is static.
 */
using System;
using System.Windows.Forms;

using Xceed.Chart.Core;

using Xceed.Chart.Utilities;

namespace Xceed.Chart
{
	/// <summary>
	/// Summary description for WizardDataSource.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface( System.Runtime.InteropServices.ClassInterfaceType.AutoDual )]
	internal class NWizardDataSource
	{
		/// <summary>
		/// Three sequences of ten integers, so nSequence must be 0 to 2 for the integer methods.
		/// </summary>
		static private int[][] m_ArrInt=new int[][]{new int[]{36,51,44,59,82,28,77,67,72,43},
													new int[]{21,11,37,48,69,71,78,89,67,91},
													new int[]{62,33,59,28,41,66,76,53,90,95}};

		/// <summary>
		/// Sign applied by PosNegIntData at the same position as each integer value.
		/// </summary>
		static private int[] m_ArrSigns=new int[]{1,-1,-1,1,1,1,-1,1,-1,1};

		/// <summary>
		/// Four sequences of ten decimals, so nSequence must be 0 to 3 for PositiveFloatData.
		/// </summary>
		static private double[][] m_ArrDouble=new double[][]{new double[] {46.65,48.6,48.85,48.46,51.4,52.48,54.35,53.67,52.4,53.46},
															 new double[] {48.88,50.5,49.88,49.75,52.63,53.81,55.75,55,53.5,54.88},
															 new double[] {43.13,46.88,47.56,46.69,49.75,50.75,52.31,52.5,51.13,52.56},
															 new double[] {47.94,48.44,49.13,48.94,51.81,52.88,55,53.5,52.56,52.94}};

		static internal void PositiveIntData(DataSeries ds,int nCount,int nSequence)
		{
			Array _arrInt=m_ArrInt[nSequence];
			int nMaxLen=_arrInt.GetLength(0);

			// The modulo repeats the sequence when nCount exceeds its length: with nCount 12,
			// points 10 and 11 reuse entries 0 and 1.
			for(int i=0;i<nCount;i++)
			{
				ds.Add((double) ((int) _arrInt.GetValue(i%nMaxLen)) );
			}			
		}


		static internal void NegativeIntData(DataSeries ds,int nCount,int nSequence)
		{
			Array _arrInt=m_ArrInt[nSequence];
			int nMaxLen=_arrInt.GetLength(0);

			for(int i=0;i<nCount;i++)
			{
				ds.Add(-(double) ((int) _arrInt.GetValue(i%nMaxLen)) );
			}			
		}

		static internal void PosNegIntData(DataSeries ds,int nCount,int nSequence)
		{
			Array _arrInt=m_ArrInt[nSequence];
			int nMaxLen=_arrInt.GetLength(0);
			int nSignIndex;
			double dVal;

			for(int i=0;i<nCount;i++)
			{
				nSignIndex=i%nMaxLen;
				// Sign and value share one index, so sequence 1 gives 21, -11, -37, 48.
				dVal=(int) m_ArrSigns.GetValue(nSignIndex);
				dVal*=(int) _arrInt.GetValue(nSignIndex);
				ds.Add(dVal );
			}					
		}


		static internal void PositiveFloatData(DataSeries ds,int nCount,int nSequence)
		{
			Array arrFloat=m_ArrDouble[nSequence];
			int nMaxLen=arrFloat.GetLength(0);
			double dVal;
			for(int i=0;i<nCount;i++)
			{
				dVal = (double) arrFloat.GetValue(i%nMaxLen);
				ds.Add( dVal );
			}					
		}

		static internal void Cardioid(DataSeries values,DataSeries angles,int nCount)
		{
			// Dividing by nCount - 1 makes the last point land exactly on 2π (360 degrees), so the
			// curve closes. With nCount 5 the step is 90 degrees and the values are 2, 1, 0, 1, 2.
			double dInc=(2*Math.PI)/(nCount-1);
			double dArg=0.0;
			double dAngle=0.0;
			double dVal;
			
			for(int i=0;i<nCount;i++)
			{ 
				dVal=1+Math.Cos(dArg);
				dAngle=dArg*180/Math.PI;
				values.Add(dVal);
				angles.Add(dAngle);
				dArg+=dInc;
			}
		}


		static internal void FillGridSurface(GridSurfaceSeries s)
		{
			double x,z,y;
			int nPointsInX=s.Data.GridSizeX;
			int nPointsInZ=s.Data.GridSizeZ;
			

			// The x and z coordinates run from -15 in steps of 30 / N, so the last one is -15 + 30
			// * (N - 1) / N and never reaches 15. The grid size comes from the series and is not
			// set here.
			double dValInc=(double) 30/nPointsInX;
			double dZInc=(double) 30/nPointsInZ;

			z=-15;
			for(int j=0;j<nPointsInZ;j++,z+=dZInc)
			{			
				x=-15;
				for(int i=0;i<nPointsInX;i++,x+=dValInc)
				{
					// A saddle x² - z² with a sinusoidal ripple added on top.
					y=x*x-z*z;
					y+=200*Math.Sin(x/4)*Math.Cos(z/4);

					s.Data.SetValue(i,j,y);
				}			
			}
		}


		static internal void SpiralMesh(MeshSurfaceSeries s)
		{
			// Unlike the other surface fillers, this method sets the grid size itself, to 80 by 6.
			s.Data.SetGridSize(80,6);

			int nPointsInX=s.Data.GridSizeX;
			int nPointsInZ=s.Data.GridSizeZ;

			double angle=0;
			double r=1;
			double distance=0;

			double x,z;

			for(int i=0;i<nPointsInX;i++)
			{
				for(int j=0;j<nPointsInZ;j++)
				{
					// Each i is one turn position; j scales the radius by 1 + j to give concentric
					// rings. The radius shrinks by 0.01 and the value grows by 0.1 per i, and
					// distance, x and z are passed in that order.
					x=r*Math.Cos(angle)*(1+j);
					z=r*Math.Sin(angle)*(1+j);

					s.Data.SetValue(i,j,distance,x,z);
				}
			
				r-=0.01;
				distance+=0.1;
				angle+=0.25132741228718347;
			}	
		}


		static internal void FillMeshSurface(MeshSurfaceSeries s)
		{
			double z,x,y,w,d;
			int nPointsInX=s.Data.GridSizeX;
			int nPointsInZ=s.Data.GridSizeZ;
		
			double dValInc=(double) 30/nPointsInX;
			double dZInc=(double) 30/nPointsInZ;

			z=-15;
			for(int j=0;j<nPointsInZ;j++,z+=dZInc)
			{			
				x=-15;
				for(int i=0;i<nPointsInX;i++,x+=dValInc)
				{
					y=x*x-z*z;
					y+=200*Math.Sin(x/4)*Math.Cos(z/4);
					
					// The heights match FillGridSurface, but the coordinates are shifted by up to
					// ±2 using the row and column index, so the mesh is not a regular grid.
					w=x+Math.Sin(j/4.0)*2;
					d=z+Math.Cos(i/4.0)*2;

					s.Data.SetValue(i,j,y,w,d);
				}			
			}
		}

		public NWizardDataSource()
		{				
		}
	}
}
