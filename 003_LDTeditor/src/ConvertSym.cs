using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LdtDescr;
using LNLData;
using Dial.Graphics;


namespace LDTeditor
{
  /// <summary>
  /// Konvertiert eine Ldt-Datei von einer Symmetrieart zur Anderen.
  /// </summary>
  class ConvertSym
  {
    #region <ToNoSymmetry>

    /// <summary>
    /// Konvertiert zu Symmetrielos.
    /// </summary>
    public static LdtInfo ToNoSymmetry(LdtInfo ldt)
    {
      LdtInfo info = ldt;

      return info;
    }

    #endregion

    #region <ToRotationSymmetry>

    /// <summary>
    /// Konvertiert zur C(0°-360°) Symmetrie.
    /// </summary>
    public static LdtInfo ToRotationSymmetry(LdtInfo ldt)
    {
      // The indicator is cast straight to SymmetryType, so its stored numbers must match the enum
      // members.
      SymmetryType symmetryType = (SymmetryType)ldt.SymmetrieIndicator;
      LdtInfo info = ldt;
      int numFor = 0;
      List<double> valueForNew = new List<double>();

      switch (symmetryType)
			{
          case SymmetryType.NoSymmetry:
              //Wenn die Symmetrie keine ist, dann rechne die Anzahl der C-Ebenen aus.
          numFor = info.AnglesC.Count;
              break;
          // Both half-symmetries hold half the planes, so only the first half of AnglesC is
          // averaged.
          case SymmetryType.C0C180:
          case SymmetryType.C90C270:
              //Wenn die Symmetrie C0 bzw C90 und C180 bzw. C270 ist,
              //dann rechne die Anzahl der aufgeteilten Ebenen aus.
          numFor = info.AnglesC.Count / 2;
              break;
          // Here the plane count comes from the value count divided by the G-angle count, not from
          // AnglesC alone.
          case SymmetryType.C0C180AndC90C270:
              //Wenn die Symmetrie C0 und C90 und C180 und C270 ist,
              //dann rechne die Anzahl der aufgeteilten Ebenen aus.
          numFor = info.LumIntensityDist.Count / info.AnglesG.Count;
              break;
			}

      // Adds up each G-angle column across the first numFor planes, so valueForNew ends with one
      // sum per G-angle. For example, 3 planes with 2 G-angles holding 1,2 / 3,4 / 5,6 give the
      // sums 9 and 12.
      for (int a = 0; a < numFor; a++)
      {
        for (int b = 0; b < info.AnglesG.Count; b++)
        {
          //Setzte die Werte von allen Längen- und Breitengraden der unabhängig von deren Ebene.
          if (valueForNew.Count == b)
          {
          valueForNew.Add(info.LumIntensityDist[a * info.AnglesG.Count + b]);
          }
          else
          {
            //Addiere die Werte.
            valueForNew[b] = valueForNew[b] + info.LumIntensityDist[a * info.AnglesG.Count + b];
          }
        }
      }

      //Ab jetzt wird die Symmetrie geändert und somit auch der Werte.
      info.LumIntensityDist = new List<double>();

      // Dividing by numFor turns each sum into a mean, so 9/3 = 3 and 12/3 = 4. This is double
      // division, so a numFor of 0 yields non-finite values instead of an exception.
      for (int k = 0; k < valueForNew.Count; k++)
      {
        //Teile die Werte mit der Anzahl der Ebenen.
        info.LumIntensityDist.Add(valueForNew[k] / numFor);
      }

      // A single C-plane at 0 matches NumOfCPlanes = 1 below.
      info.AnglesC = new List<double>();
      //Es ist egal bei welchem Wert es fängt.
      info.AnglesC.Add(0D);

      //Setzte die Einstellung auf C(0-360).
      info.SymmetrieIndicator = 1;
      info.NumOfCPlanes = 1;


      return info;
    }


    #endregion

    #region <ToC0C180Symmetry>

    /// <summary>
    /// Konvertiert zu C0C180 Symmetrie.
    /// </summary>
    public static LdtInfo ToC0C180Symmetry(LdtInfo ldt)
    {
      SymmetryType symmetryType = (SymmetryType)ldt.SymmetrieIndicator;
      LdtInfo info = ldt;
      List<double> valueForNew = new List<double>();

      // valueForNew gets the planes C0 to C180 in turn, whatever the symmetry they come from.
      switch (symmetryType)
			{
          case SymmetryType.NoSymmetry:

          // The loop bound is inclusive, so 24 planes give planes 0 to 12, which is 13 blocks of G
          // values.
          for (int k = 0; k <= info.AnglesC.Count / 2; k++)
          {
            for (int h = 0; h < info.AnglesG.Count; h++)
            {

              //Setzte die Werte von den C-Ebenen.
              if (k <= info.AnglesC.Count / 2)
              {
                valueForNew.Add(info.LumIntensityDist[k * info.AnglesG.Count + h]);
              }
              else
              {
                //Addiere die Werte von der Spiegelebene raus.
                //index wird zur Feststellung benutzt, welcher Wert in der
                //Liste, valueForNew, zu finden ist.
                int index = (k * info.AnglesG.Count + h) - (info.AnglesC.Count * info.AnglesG.Count - info.AnglesC.Count * info.AnglesG.Count / 2);
                valueForNew[index] = valueForNew[index] + info.LumIntensityDist[k * info.AnglesG.Count + h];
                valueForNew[index] = valueForNew[index] / 2;
              }

            }
          }
          // s starts after the first plane's block of G values, so the planes read below are
          // averaged into the slots from plane 1 onward.
          int s = info.AnglesG.Count;

          // Walks the planes downward from Count-1 to Count/2+1 and pairs each one, block by block,
          // with its mirror plane among the stored planes in rising order.
          for (int l = info.AnglesC.Count - 1; l > info.AnglesC.Count / 2; l--)
          {
            for (int o = 0; o < info.AnglesG.Count; o++)
            {
              //Addiere die Werte von den C-Ebenen.
              valueForNew[s] = valueForNew[s] + info.LumIntensityDist[l * info.AnglesG.Count + o];
              valueForNew[s] = valueForNew[s] / 2;
              s++;
            }
          }

          break;
          case SymmetryType.C0C180:
          valueForNew.AddRange(info.LumIntensityDist);
          break;
          default:
          // Rotation symmetry stores one plane for all; C90-C270 the planes from C270 over C0 to
          // C90, and C0C180AndC90C270 those from C0 to C90. Past C90 each plane mirrors the one
          // as far before C90.
          for (int k = 0; k <= info.AnglesC.Count / 2; k++)
          {
            int plane = Math.Min(k, info.AnglesC.Count / 2 - k);
            if (symmetryType == SymmetryType.C90C270)
            {
              plane += info.AnglesC.Count / 4;
            }
            else if (symmetryType != SymmetryType.C0C180AndC90C270)
            {
              plane = 0;
            }
            valueForNew.AddRange(info.LumIntensityDist.GetRange(plane * info.AnglesG.Count, info.AnglesG.Count));
          }
          break;
			}

      info.LumIntensityDist = new List<double>();

      for (int p = 0; p < valueForNew.Count; p++)
      {
        info.LumIntensityDist.Add(valueForNew[p]);
      }

      info.SymmetrieIndicator = 2;
      

      return info;
    }

    #endregion

  }
}
