using System.Drawing;
using Dial.Ralneren.LuminaireData.LuminaireDataTools;

namespace LdtDescr
{
    public partial class LdtInfo
    {
        /// <summary>
        /// Draws the diagram asked from the file at pathToLdt, with this object's settings and in
        /// the size asked, and sets PolarDiagram, CartesianDiagram, ConeDiagram or UgrDiagram.
        /// </summary>
        /// <remarks>
        /// The cartesian and cone diagrams take the intensities of this object, with the C planes
        /// that the symmetry leaves out of the file filled in. If the file cannot be read, the
        /// image keeps its previous value.
        /// </remarks>
        public void CreateDiagram(DiagramType diagramType, string pathToLdt, int width, int height)
        {
            Eulumdat2Impl eulumdat = new Eulumdat2Impl();
            if (!LuminaireFileReader.LoadLuminaireFile(pathToLdt, eulumdat))
            {
                return;
            }
            SizeF size = new SizeF(width, height);
            switch (diagramType)
            {
                case DiagramType.PolarDiagram:
                    this.PolarSettings.FrameSize = size;
                    this.PolarDiagram = ByteToImage(LuminaireGraphicsCreator.CreatePolarLdc(eulumdat, this.PolarSettings));
                    break;
                case DiagramType.CartesianDiagram:
                    eulumdat.IValues = FillMissingLumIntensities(this.NumOfCPlanes, this.NumOfLumIntensities, this.SymmetrieIndicator);
                    this.CartesianSettings.FrameSize = size;
                    this.CartesianDiagram = ByteToImage(LuminaireGraphicsCreator.CreateCartesianLdc(eulumdat, this.CartesianSettings));
                    break;
                case DiagramType.ConeDiagram:
                    eulumdat.IValues = FillMissingLumIntensities(this.NumOfCPlanes, this.NumOfLumIntensities, this.SymmetrieIndicator);
                    this.ConeSettings.FrameSize = size;
                    this.ConeDiagram = ByteToImage(LuminaireGraphicsCreator.CreateConeDiag(eulumdat, this.ConeSettings));
                    break;
                case DiagramType.UgrDiagram:
                    this.UgrSettings.FrameSize = size;
                    this.UgrDiagram = ByteToImage(LuminaireGraphicsCreator.CreateUgrDiag(eulumdat, this.UgrSettings));
                    break;
            }
        }
    }
}
