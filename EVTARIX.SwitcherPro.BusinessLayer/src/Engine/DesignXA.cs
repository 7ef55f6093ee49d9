using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;


using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Properties;

using MelviDor.ModelLibrary;


using Point = System.Windows.Point;
using Color = System.Drawing.Color;
using FontFamily = System.Windows.Media.FontFamily;
using FontStyle = System.Drawing.FontStyle;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        #region Snubber Circuits

        public OperationResult UpdateSnubberCircuitRC(int ChannelNum, bool Enable, string NewResitorName, string NewCapacitorName)
        {
            OperationResult Result = new OperationResult(true, "Started Snubber Circuit Design Change");

            // The steps run in order: recalculate the spec, select parts, rename them, then save.
            // Any failure stops the rest, so the RefDes names and the saved table are only updated
            // after both calculation steps succeed.
            OperationResult StepResult = CalculateSpecForSnubberRCCircuit(ChannelNum, Enable);
            if (!StepResult.Success)
            {
                Result.AddToUserMessage("Error in Snubber Circuit Calculation.");
                Result.AddToUserMessage(StepResult.UserMessage);
                Result.AddToUserMessage("Design change halted.");
                Result.Success = false;
                return Result;
            }

            
            Result.AddToUserMessage(StepResult.UserMessage);

            StepResult = SelectSnubberRCCircuit(ChannelNum);
            if (!StepResult.Success)
            {
                Result.AddToUserMessage("Error in selecting snubber components.");
                Result.AddToUserMessage(StepResult.UserMessage);
                Result.AddToUserMessage("Design change halted.");
                Result.Success = false;
                return Result;
            }
            Result.AddToUserMessage(StepResult.UserMessage);

            // Update the user given ref des name.
            Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorSnubber).RefDes = NewResitorName;
            Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorSnubber).RefDes = NewCapacitorName;

            // Update Design Element XRef Table
            StepResult = this.SaveUpdateDesignElementsInDesignElementXRefTable();
            if (!StepResult.Success)
            {
                Result.AddToUserMessage("Error in updating parts from Design Element Xref table.");
                Result.AddToUserMessage(StepResult.UserMessage);
                Result.AddToUserMessage("Design change halted.");
                Result.Success = false;
                return Result;
            }
            Result.AddToUserMessage(StepResult.UserMessage);
            
            return Result;
        }

        #endregion

        /// <summary>
        /// Obtain the complet NetList in standard redximatic format
        /// </summary>
        /// <param name="NetList">the NetList as TextBody</param>
        /// <returns>OperationResult</returns>
        public virtual OperationResult GetNetList(out string NetList)
        {
            // This base version always fails with an empty net list; devices that support it
            // override this.
            OperationResult Result = new OperationResult(false, "Not yet supported for this device.");
            NetList = "";

            return Result;
        }

        #region SchematicNameValueLabels

        protected void SchematicNameValueLabelRemove(int ChannelNum, ElementRoles ER)
        {
            // Matches are collected into a separate list and removed afterwards, because removing
            // from a list while enumerating it throws.
            List<SchematicNameValueLabel> CopyList = new List<SchematicNameValueLabel>();

            // Only the first label at the role's position is removed, because the loop stops at
            // the first match.
            foreach (SchematicNameValueLabel SNVL in SchematicNameValueLabels)
            {
                if (SNVL.SocketNumber == this.GetPartPositionByRole(ChannelNum, ER))
                {
                    CopyList.Add(SNVL);
                    break;
                }
            }

            foreach (SchematicNameValueLabel SNVL in CopyList)
            {
                SchematicNameValueLabels.Remove(SNVL);
            }
        }
        #endregion

        #region SchematicPictureElements

        protected void SchematicPictureElementRemovePicturesBasedOnElementRole(int ChannelNum, ElementRoles ER)
        {
            List<SchematicPictureElement> CopyList = new List<SchematicPictureElement>();

            // Every picture at the role's position is removed, including both a lock and a
            // capacitor picture.
            foreach (SchematicPictureElement SPE in SchematicPictureElements)
            {
                if (SPE.SocketNumber == this.GetPartPositionByRole(ChannelNum, ER))
                {
                    CopyList.Add(SPE);
                }
            }

            foreach (SchematicPictureElement SPE in CopyList)
            {
                SchematicPictureElements.Remove(SPE);
            }
        }

        #endregion

        #region SchematicHandles

        protected void SchematicHandleRemoveBasedOnElementRole(int ChannelNum, ElementRoles ER)
        {
            List<SchematicHandle> CopyList = new List<SchematicHandle>();

            // Every handle at the role's position is removed.
            foreach (SchematicHandle SH in SchematicHandles)
            {
                if (SH.ElementPosition == this.GetPartPositionByRole(ChannelNum, ER))
                {
                    CopyList.Add(SH);
                }
            }

            foreach (SchematicHandle SH in CopyList)
            {
                SchematicHandles.Remove(SH);
            }
        }

        #endregion

        #region Schematic
        protected void SchematicElementsRemovePicture(string PictureName)
        {
            string rootImageFolder = Path.Combine("WebControls", "SchematicControls", "Xaml");
            string file = "";

            XmlNodeList Nodes = this.GetSchematicNodesFromXamlFile("Image");

            foreach (XmlNode NextNode in Nodes)
            {
                // Every Image node is expected to carry an x:Name attribute; a node without one
                // makes this lookup throw.
                if (NextNode.Attributes["x:Name"].Value == PictureName)
                {
                    file = NextNode.Attributes["Source"].Value;

                    Path.Combine(rootImageFolder, file);

                    
                    SchematicPictureElement ElementToRemove = new SchematicPictureElement();
                    ElementToRemove.ImageUrl = Path.Combine(rootImageFolder, file);

                    SchematicPictureElements.Remove(ElementToRemove);
                    
                    break;
                }
            }            
        }
        /// <summary>
        /// Adds the picture named in the XAML without setting SocketNumber, so role-based removal
        /// will not match it.
        /// </summary>
        protected void SchematicElementsAddNewPicture(string PictureName)
        {
            string rootImageFolder = Path.Combine("WebControls", "SchematicControls", "Xaml");
            string file = "";

            XmlNodeList Nodes = this.GetSchematicNodesFromXamlFile("Image");

            SchematicPictureElement NewElement;

            foreach (XmlNode NextNode in Nodes)
            {
                // Only the first Image node whose x:Name matches is added.
                if (NextNode.Attributes["x:Name"].Value == PictureName)
                {
                    NewElement = new SchematicPictureElement();

                    file = NextNode.Attributes["Source"].Value;
                    NewElement.ImageUrl = Path.Combine(rootImageFolder, file);
                    NewElement.Position = this.GetPosition(NextNode);

                    SchematicPictureElements.Add(NewElement);
                    
                    break;
                }
            }
        }

        protected void PopulateSchematicPictureElements(int picWidth, int picHeight)
        {
            // The list is cleared and rebuilt from scratch, so calling this repeatedly never
            // duplicates pictures.
            SchematicPictureElements.Clear();

            string rootImageFolder = Path.Combine("WebControls", "SchematicControls", "Xaml");
            string file = "";



            string nameOfPicture;

            XmlNodeList Nodes = this.GetSchematicNodesFromXamlFile("Image");

            // Every socket position is visited. Positions whose role is NotApplicable, or whose
            // socket holds no component, get no pictures.
            int NumberOfSockets = GetElementPositionsEnumerationArray().Length;
            for (int PartPosition = 0; PartPosition < NumberOfSockets; PartPosition++)
            {
                ElementTypes partType;

                ElementRoles partRole = this.GetRoleByPartPosition(PartPosition);

                if (partRole != ElementRoles.RoleNotDefined)
                {
                    Element Part = Channels.getSocket(PartPosition).Component;

                    if (Part != null)
                    {

                        // A locked part gets the XAML Image named "Lock" plus the socket number,
                        // for example "Lock3" for position 3. A missing node means no lock is
                        // drawn, and no error is raised.
                        if (Part.isLocked)
                        {
                            nameOfPicture = "Lock" + PartPosition;

                            foreach (XmlNode NextNode in Nodes)
                            {
                                if (NextNode.Attributes["x:Name"].Value == nameOfPicture)
                                {
                                    SchematicPictureElement NewElement = new SchematicPictureElement();

                                    file = NextNode.Attributes["Source"].Value;

                                    NewElement.ImageUrl = Path.Combine(rootImageFolder, file);
                                    NewElement.Position = this.GetPosition(NextNode);
                                    // SocketNumber ties the picture to its position, so the
                                    // role-based removal below can find it again.
                                    NewElement.SocketNumber = PartPosition;

                                    SchematicPictureElements.Add(NewElement);

                                    break;
                                }
                            }
                        }

                        partType = Part.ElementType;
                        // The capacitor kind selects a ceramic ("Cer" + position) or non-ceramic
                        // ("NonCer" + position) picture. Every other part type gets no type
                        // picture.
                        switch (partType)
                        {
                            case ElementTypes.VirtualCapacitor:
                            case ElementTypes.CapCeramic:
                            case ElementTypes.EmptyCapacitor:

                                nameOfPicture = "Cer" + PartPosition;

                                foreach (XmlNode NextNode in Nodes)
                                {
                                    if (NextNode.Attributes["x:Name"].Value == nameOfPicture)
                                    {
                                        SchematicPictureElement NewElement = new SchematicPictureElement();

                                        file = NextNode.Attributes["Source"].Value;

                                        NewElement.ImageUrl = Path.Combine(rootImageFolder, file);
                                        NewElement.Position = this.GetPosition(NextNode);
                                        NewElement.SocketNumber = PartPosition;

                                        SchematicPictureElements.Add(NewElement);

                                        break;
                                    }
                                }

                                break;

                            case ElementTypes.CapAluminum:
                            case ElementTypes.CapPolymerAluminum:
                            case ElementTypes.Electrolytic:

                                nameOfPicture = "NonCer" + PartPosition;

                                foreach (XmlNode NextNode in Nodes)
                                {
                                    if (NextNode.Attributes["x:Name"].Value == nameOfPicture)
                                    {
                                        SchematicPictureElement NewElement = new SchematicPictureElement();

                                        file = NextNode.Attributes["Source"].Value;

                                        NewElement.ImageUrl = Path.Combine(rootImageFolder, file);
                                        NewElement.Position = this.GetPosition(NextNode);
                                        NewElement.SocketNumber = PartPosition;

                                        SchematicPictureElements.Add(NewElement);

                                        break;
                                    }
                                }

                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        
        protected void LoadSchematicXamlFile()
        {
            // The path from the Schematics row is appended directly to the application path, so it
            // must be relative to that root.
            string rootPath = getApplicationPath();

            _SchematicFile = new XmlDocument();

            // obtain the schematic image associated with this schematic
            string imageUrl = "";

            SchematicsTableAdapter sTA = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            DesignDataSet.SchematicsDataTable sDT = sTA.GetData(SchematicID);

            // A missing Schematics row falls back to the placeholder XAML.
            if (sDT.Rows.Count > 0)
            {
                imageUrl = sDT[0].DiagramFileName;
            }
            else
            {
                imageUrl = @"WebControls/SchematicControls/Xaml/NotYetImplemented.xaml";
            }
            // If the file fails to load for any reason, the placeholder is loaded instead. If the
            // placeholder itself fails, that exception propagates.
            try
            {
                _SchematicFile.Load(rootPath + imageUrl);
            }
            catch
            {
                imageUrl = @"WebControls/SchematicControls/Xaml/NotYetImplemented.xaml";
                _SchematicFile.Load(rootPath + imageUrl);
            }
        }

        protected XmlNodeList GetSchematicNodesFromXamlFile(string NodeTypeName)
        {
            XmlNamespaceManager NSMgr = new XmlNamespaceManager(_SchematicFile.NameTable);
            // The XAML elements are in the WPF presentation namespace, so XPath needs a prefix
            // mapped to it. Without it, unprefixed names would match nothing.
            NSMgr.AddNamespace("SCH", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");

            // Only direct children of the root UserControl's Canvas are returned; nested elements
            // are not found.
            XmlNodeList NodeList = _SchematicFile.SelectNodes("/SCH:UserControl/SCH:Canvas/SCH:" + NodeTypeName, NSMgr);

            return NodeList;
        }

        /// <summary>
        /// Calculates the positions of the buttons on the schematic images at runtime.
        /// 
        /// The Xaml files for the schematics are used to specify the position of buttons which will
        /// be overlaid onto the Design schematic images, so that users may change parts of a
        /// design by pressing a certain button for a certain element.   At design time, the
        /// button names for a particular schematic will be defined within the Xaml file
        /// for that schematic image.
        /// </summary>
        public virtual void PopulateSchematicHandles()
        {
            String wString = "", hString = "";

            XmlNodeList Nodes = this.GetSchematicNodesFromXamlFile("Rectangle");

            int NumberOfSockets = GetElementPositionsEnumerationArray().Length;
            // Handles are not created here. Only existing handles for a position get their
            // position and size from the Rectangle named "Hotspot" plus the socket number.
            for (int socketNum = 0; socketNum < NumberOfSockets; socketNum++)
            {
                ElementRoles elemRole = GetRoleByPartPosition(socketNum);

                if (elemRole != ElementRoles.RoleNotDefined)
                {
                    Element part = Channels.getSocket(socketNum).Component;

                    if (part != null)
                    {
                        ElementTypes partType = part.ElementType;
                        
                        // OptionalLine parts never have their handle position set here.
                        if (partType != ElementTypes.OptionalLine)
                        {
                            SchematicHandle sh = null;
                            // If more than one handle shares a position, the last one in the list
                            // is updated.
                            foreach (SchematicHandle hndle in SchematicHandles)
                            {
                                if (hndle.ElementPosition == socketNum)
                                    sh = hndle;
                            }

                            if (sh != null)
                            {
                                foreach (XmlNode NextNode in Nodes)
                                {
                                    if (NextNode.Attributes["x:Name"].Value == "Hotspot" + socketNum)
                                    {
                                        sh.Position = this.GetPosition(NextNode);

                                        wString = NextNode.Attributes["Width"].Value;
                                        // Width and Height are parsed with the invariant culture
                                        // so that "12.5" works under any regional setting. They
                                        // are rounded to whole pixels, so 12.5 becomes 12 because
                                        // Math.Round rounds halves to even.
                                        sh.Width = (int)Math.Round(double.Parse(wString, System.Globalization.CultureInfo.InvariantCulture));
                                        hString = NextNode.Attributes["Height"].Value;
                                        sh.Height = (int)Math.Round(double.Parse(hString, System.Globalization.CultureInfo.InvariantCulture));
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Used to initialize the junction temperature before the operating point calculations.
        /// </summary>
        /// <param name="Channel">The channel # for given element.</param>
        /// <param name="Temp">Temperature in C to set the junction tempearature to.</param>
        protected void SetInitialJunctionTemperatureByRole(int Channel, ElementRoles ElRole, double Temp)
        {
            Socket ElemSocket = Channels.getSocket(Channel, ElRole);
            // A role with no socket on this channel is silently ignored.
            if (ElemSocket != null)
            {
                // All three input-voltage cases start from the same junction temperature.
                ElemSocket.ActualCalulatedWithVinMax.JunctionTemperature = Temp;
                ElemSocket.ActualCalulatedWithVinMin.JunctionTemperature = Temp;
                ElemSocket.ActualCalulatedWithVinNom.JunctionTemperature = Temp;
            }
        }

        public void SchematicButtonsHideInactive()
        {
            this.SchematicAddRemoveSpecialHandles();
        }

        /// <summary>
        /// In the event of a Design change or LCC change, the External Design messages for 
        /// the current design must be updated.
        /// <returns></returns>
        /// </summary>
        public virtual List<DesignMessage> GetDesignMessages()
        {
            // This returns the messages currently held for the design.
            List<DesignMessage> list = _DesignMessages.GetAll();

            return list;
        }

        /// <summary>
        /// Returns a bitmap of the complete schematic image with detail / value labels 
        /// and accoutrements.
        /// </summary>
        /// <returns></returns>
        public virtual Bitmap GetSchematicImage()
        {
            // This rebuilds the bitmap and the overlay lists first, so the drawing below works
            // from the current design state.
            PopulateSchematicElements();

            // The pictures and labels are drawn straight onto the cached _schematicBitmap returned
            // by PopulateSchematicElements, not onto a copy.
            Bitmap schematicImage = _schematicBitmap;
            Graphics graphicsImage = Graphics.FromImage(schematicImage);

            string rootPath = getApplicationPath();
            string fullPath;

            foreach (SchematicPictureElement picture in SchematicPictureElements)
            {
                fullPath = Path.Combine(rootPath, picture.ImageUrl);
                Bitmap bitMap = new Bitmap(fullPath);
                // Pictures go down before the labels, so the text ends up on top of any lock or
                // package image.
                graphicsImage.DrawImage(bitMap, picture.Position.X, picture.Position.Y);
                bitMap.Dispose();
            }

            Font boldFont = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            Font regFont = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Pixel);

            Font printFont;
            Color printColor;
            foreach (SchematicNameValueLabel snvl in SchematicNameValueLabels)
            {
                // Labels marked not visible are skipped here, but the report visual draws every
                // label whatever its Visible flag.
                if (snvl.Visible)
                {
                    // Bold names are drawn in red and regular names in black; values are always
                    // regular black.
                    if (snvl.Name.isBold)
                    {
                        printFont = boldFont;
                        printColor = Color.Red;
                    }
                    else
                    {
                        printFont = regFont;
                        printColor = Color.Black;
                    }
                    using (SolidBrush nameBrush = new SolidBrush(printColor))
                        graphicsImage.DrawString(snvl.Name.Text, printFont, nameBrush, snvl.Name.Position.X, snvl.Name.Position.Y);
                    using (SolidBrush valueBrush = new SolidBrush(Color.Black))
                        graphicsImage.DrawString(snvl.Value.Text, regFont, valueBrush, snvl.Value.Position.X, snvl.Value.Position.Y);
                }

            }

            foreach (XmlNode labelNode in this.SchematicTextLabels)
            {
                // Free-form labels use the same canvas coordinates as in the XAML, with no offset.
                using (SolidBrush labelBrush = new SolidBrush(Color.Black))
                    graphicsImage.DrawString(labelNode.Attributes["Text"].Value, regFont, labelBrush, new PointF(this.GetPosition(labelNode).X, this.GetPosition(labelNode).Y));
            }

            graphicsImage.Flush();
            graphicsImage.Dispose();
            boldFont.Dispose();
            regFont.Dispose();
            return schematicImage;
        }

        /// <summary>
        /// Returns a list of drawing visuals holding the schematic image, its pictures and labels
        /// and the messages that should display under the schematic image.
        /// The visual is scaled down when it does not fit into the work area.
        /// </summary>
        /// <param name="workArea">The workarea for the schematic.</param>
        /// <param name="designMessages">The message(s) that should be displayed on the report.</param>
        /// <returns>A list of drawing visuals.</returns>
        public List<DrawingVisual> GetSchematicVisualsForReport(Rect workArea, List<MelviDor.DesignReport.SwitcherProSchematicDesignReport.DesignMessage> designMessages)
        {
            double scaleValue = 0; //Calculate a scale value based on the size of the schematic picture
            //and the size of the report page.

            //Create a list of visuals and add a drawing visual for the entire schematic image.
            List<DrawingVisual> visuals = new List<DrawingVisual>();

            //For the schematic image, we need our own algorithm to determine whether or not to scale:
            Point bottomRight = workArea.BottomRight;
            // This is the width of the work area and is used as the text wrap limit below.
            int maximumXForDesignMessageBox = (int)(bottomRight.X - workArea.TopLeft.X);

            Point imageBottomRight;
            Point imageTopLeft;

            // This reloads the base bitmap, pictures and labels from the XAML file, so the report
            // always reflects the current parts and locks.
            PopulateSchematicElements();
            DrawingVisual schematicVisual = new DrawingVisual(); //The visual for the schematic image (including design messages).

            //Get a drawing context so that we can draw the schematic image and accompanying 
            //design messages onto the page for the report.
            DrawingContext drawingContext = schematicVisual.RenderOpen();

            //Logic to calculate the correct scale value to use if either:
            //the width or height of the current design schematic image is greater than
            //the size of the report workarea.
            Point bottom = workArea.BottomRight;
            double maximumHeightForDesignMessageScale = bottom.Y - workArea.TopLeft.Y;
            Point bottomRight1 = workArea.BottomRight;
            double maximumWidthForDesignMessageScale = bottomRight1.X - workArea.TopLeft.X;
            
            Bitmap schematicBitmap = this._schematicBitmap;
            imageTopLeft = workArea.TopLeft;
            imageBottomRight = workArea.TopLeft;

            if (schematicBitmap != null)
            {
                double scaleValueForHeight = maximumHeightForDesignMessageScale / (Convert.ToDouble(schematicBitmap.Height));
                double scaleValueForWidth = maximumWidthForDesignMessageScale / (Convert.ToDouble(schematicBitmap.Width));

                // Scale only when the bitmap is taller or wider than the work area, and then by
                // the smaller of the two ratios so both sides fit. For a 600 x 800 area and a 1200
                // x 1000 bitmap, width gives 0.5 and height 0.8, so 0.5 is used. When both ratios
                // are 1 or more, scaleValue stays 0 and the visual is drawn at full size.
                if ((scaleValueForHeight < 1) || (scaleValueForWidth < 1))
                {
                    if (scaleValueForHeight > scaleValueForWidth)
                        scaleValue = scaleValueForWidth;
                    else
                        scaleValue = scaleValueForHeight;
                }

                BitmapSource bitMapSource = GetBitmapSource(schematicBitmap);
                Point topLeft = workArea.TopLeft;
                imageTopLeft = new Point(topLeft.X, workArea.TopLeft.Y);
                imageBottomRight = new Point(imageTopLeft.X + bitMapSource.Width, imageTopLeft.Y + bitMapSource.Height);

                drawingContext.DrawImage(bitMapSource, new Rect(imageTopLeft, imageBottomRight)); //Draw the schematic image onto the page..
            }

            //Now draw any relevant design messages onto the report page, under the schematic image.
            Point imageDesignMessageTopLeftPoint = new Point(imageTopLeft.X, imageBottomRight.Y);
            Point imageDesignMessageTopLeft = new Point(imageDesignMessageTopLeftPoint.X,
                                                        imageDesignMessageTopLeftPoint.Y);

            string workingDirectory = System.IO.Path.Combine("WebControls", "SchematicControls", "Xaml");
            string warningGifName = System.IO.Path.Combine(workingDirectory, "BaseImages", "MessageWarning.gif");
            string errorGifName = System.IO.Path.Combine(workingDirectory, "BaseImages", "MessageError.gif");
            string infoGifName = System.IO.Path.Combine(workingDirectory, "BaseImages", "MessageInfo.gif");
            string designMessagePath = string.Empty;

            foreach (MelviDor.DesignReport.SwitcherProSchematicDesignReport.DesignMessage designMessage in designMessages)
            {
                Bitmap image = null;
                switch (designMessage.MessageType)
                {
                    case MelviDor.DesignReport.SwitcherProSchematicDesignReport.MessageType.Error:
                        designMessagePath = System.IO.Path.Combine(this.getApplicationPath(), errorGifName);
                        image = new Bitmap(designMessagePath);
                        break;
                    case MelviDor.DesignReport.SwitcherProSchematicDesignReport.MessageType.Warning:
                        designMessagePath = System.IO.Path.Combine(this.getApplicationPath(), warningGifName);
                        image = new Bitmap(designMessagePath);
                        break;
                    case MelviDor.DesignReport.SwitcherProSchematicDesignReport.MessageType.Info:
                        designMessagePath = System.IO.Path.Combine(this.getApplicationPath(), infoGifName);
                        image = new Bitmap(designMessagePath);
                        break;
                    // Explanation messages have no icon, so their text starts at the left margin.
                    case MelviDor.DesignReport.SwitcherProSchematicDesignReport.MessageType.Explanation:
                        break;
                    default:
                        break;
                }

                if (image != null)
                {
                    drawingContext.DrawImage(this.GetBitmapSource(image),
                        new Rect(imageDesignMessageTopLeft.X, imageDesignMessageTopLeft.Y, image.Width, image.Height));
                    // An icon pushes the message text right by its width plus a 5 pixel gap. The
                    // next message returns to the left margin through
                    // imageDesignMessageTopLeftPoint.X.
                    imageDesignMessageTopLeft = new Point(imageDesignMessageTopLeft.X + image.Width + 5,
                        imageDesignMessageTopLeft.Y);
                    image.Dispose();
                }

                FormattedText formattedText = new FormattedText(designMessage.Message,
                        System.Globalization.CultureInfo.CurrentUICulture,
                        FlowDirection.LeftToRight,
                        new Typeface(
                            new FontFamily(Resources.DESIGN_REPORT_FONT_FAMILY),
                            FontStyles.Normal,
                            FontWeights.Normal,
                            FontStretches.Normal),
                        14,
                        new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 0)));

                // The wrap width is measured from the current X to maximumXForDesignMessageBox.
                // That limit is the width of the work area, not its right edge, so the text wraps
                // earlier when the work area does not start at zero.
                formattedText.MaxTextWidth = maximumXForDesignMessageBox - imageDesignMessageTopLeft.X;
                drawingContext.DrawText(formattedText, imageDesignMessageTopLeft);
                
                // Each message moves down by the height of its wrapped text, so long messages do
                // not overlap the next one.
                imageDesignMessageTopLeft = new Point(imageDesignMessageTopLeftPoint.X,
                        imageDesignMessageTopLeft.Y + formattedText.Height);
            }

            // These overlays are drawn after the messages, inside the same drawing context, and
            // before it is closed at the end.
            foreach (SchematicPictureElement picture in SchematicPictureElements)
            {
                designMessagePath = System.IO.Path.Combine(this.getApplicationPath(), picture.ImageUrl);
                Bitmap pictureBitMap = new Bitmap(designMessagePath);
                BitmapSource pictureBitMapSource = GetBitmapSource(pictureBitMap);
                pictureBitMap.Dispose();
                double positionX = picture.Position.X;
                double positionY = picture.Position.Y;
                // Overlay pictures and labels are placed at their XAML canvas coordinates, offset
                // by the work area's top-left corner. They are drawn into the same visual as the
                // bitmap, so the later scale transform keeps them lined up with it.
                imageTopLeft = new Point(workArea.TopLeft.X + positionX, workArea.TopLeft.Y + positionY);
                imageBottomRight = new Point(imageTopLeft.X + pictureBitMapSource.Width, imageTopLeft.Y + pictureBitMapSource.Height);
                drawingContext.DrawImage(pictureBitMapSource, new Rect(imageTopLeft, imageBottomRight)); //Draw the schematic image onto the page..
            }

            //Now draw the names and value for the images labels.
            foreach (SchematicNameValueLabel snvl in SchematicNameValueLabels)
            {
                double positionX = snvl.Value.Position.X;
                double positionY = snvl.Value.Position.Y;
                double positionXForDescription = snvl.Name.Position.X;
                double positionYForDescription = snvl.Name.Position.Y;

                FormattedText formattedTextForVale = new FormattedText(snvl.Value.Text,
                        System.Globalization.CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        new Typeface(
                            new FontFamily(Resources.DESIGN_REPORT_FONT_FAMILY),
                            FontStyles.Normal,
                            FontWeights.Normal,
                            FontStretches.Normal),
                        12,
                        new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 0)));

                FormattedText formattedTextForDescription;
                
                if (snvl.Name.isBold)
                    formattedTextForDescription = new FormattedText(snvl.Name.Text,
                                                                System.Globalization.CultureInfo.CurrentCulture,
                                                                FlowDirection.LeftToRight,
                                                                new Typeface(
                                                                    new FontFamily(Resources.DESIGN_REPORT_FONT_FAMILY),
                                                                    FontStyles.Normal,
                                                                    FontWeights.Bold,
                                                                    FontStretches.Normal),
                                                                12,
                                                                new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0)));
                else
                    formattedTextForDescription = new FormattedText(snvl.Name.Text,
                                                                System.Globalization.CultureInfo.CurrentCulture,
                                                                FlowDirection.LeftToRight,
                                                                new Typeface(
                                                                    new FontFamily(Resources.DESIGN_REPORT_FONT_FAMILY),
                                                                    FontStyles.Normal,
                                                                    FontWeights.Normal,
                                                                    FontStretches.Normal),
                                                                12,
                                                                new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 0)));

                Point temptoDescription = new Point(workArea.TopLeft.X + positionXForDescription,
                                 workArea.TopLeft.Y + positionYForDescription);
                
                drawingContext.DrawText(formattedTextForDescription, temptoDescription);
                Point temtopValue = new Point(workArea.TopLeft.X + positionX,
                                 workArea.TopLeft.Y + positionY);
                drawingContext.DrawText(formattedTextForVale, temtopValue);
                
            }

            foreach (XmlNode labelNode in this.SchematicTextLabels)
            {
                System.Drawing.Point p = this.GetPosition(labelNode);
                double positionX = p.X;
                double positionY = this.GetPosition(labelNode).Y;

                FormattedText formattedTextForVale = new FormattedText(labelNode.Attributes["Text"].Value,
                        System.Globalization.CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        new Typeface(
                            new FontFamily(Resources.DESIGN_REPORT_FONT_FAMILY),
                            FontStyles.Normal,
                            FontWeights.Normal,
                            FontStretches.Normal),
                        12,
                        new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 0)));

                Point temtopValue = new Point(workArea.TopLeft.X + positionX,
                                 workArea.TopLeft.Y + positionY);
                drawingContext.DrawText(formattedTextForVale, temtopValue);

            }

            // The context must be closed before the visual is added; drawing commands are only
            // committed to the visual on close.
            drawingContext.Close(); //Close the drawing context.

            //If the scale value is set (which it will be, if the image is
            //larger than our workarea ), now scale the drawing visual.
            if (scaleValue != 0)
                schematicVisual.Transform = new ScaleTransform(scaleValue,
                                                            scaleValue,
                                                            workArea.TopLeft.X,
                                                            workArea.TopLeft.Y);

            visuals.Add(schematicVisual); //Finall add the schematic image visual to the visual collection.

            return visuals;
        }

        /// <summary>
        /// Populates the schematic elements.  Image element names should agree with the name of the element role 
        /// and are supplied via the .xaml file.  The image element should have an x:Name attribute associated with 
        /// it wherein the suffix must be one of the ElementRoles enum, where the prefix denotes the position as
        /// defined by the method above.  
        /// </summary>
        /// <returns></returns>
        public virtual void PopulateSchematicElements()
        {
            // define the rootpath for schematic images

            String fileName = "";
            string rootPath = this.getApplicationPath();
            string imageSubFolderName = Path.Combine("WebControls", "SchematicControls", "Xaml");

            XmlNodeList Nodes = GetSchematicNodesFromXamlFile("Image");

            foreach (XmlNode NextNode in Nodes)
            {
                if (NextNode.Attributes["x:Name"].Value == "Base")
                {
                    fileName = NextNode.Attributes["Source"].Value;
                    break;
                }
            }
            if (fileName == "")
            {
                fileName = Path.Combine("BaseImages", "notyetimplementedbase.jpg");
            }
            // create a string pointing to the source file for the schematic image
            string tempString = Path.Combine(rootPath, imageSubFolderName);
            tempString = Path.Combine(tempString, fileName);

            // create a bitmap from the schematic source image
            Bitmap tempImage = new Bitmap(tempString);
            // The order matters below. The picture and label lists rely on the bitmap and on the
            // part state, and the special-picture step runs after both lists are built so it can
            // add to or change them.
            _schematicBitmap = tempImage;

            // populate the schematic picture elements - which (suprise!) are pictures on
            // or near the schematic image, which denote such things as locks which indicate
            // a locked element is present at a given position in the schematic
            PopulateSchematicPictureElements(tempImage.Width, tempImage.Height);

            // populate the portion of the schematic which pairs a name (e.g. MosFET) with a
            // value (e.g. NTD6416AN)
            PopulateSchematicNameValueLabels(tempImage.Width, tempImage.Height);

            // add the lock(s) and/or diode package image which will appear grey and alpha (greyish)
            // if the element is NOT present in the particular design - in other words, add these
            // pictures if the element IS FOUND in the design
            SchematicAddRemoveSpecialPicturesAndNameValueLabels();

            // populate the remaining text information which is a set of freeform labels which appear
            // on the schematic image to explain how or why the design proceed the way it has (e.g. "Design Values are
            // initially set with the recommended Ripple Current behavior specified via the Design Constraints tab")
            PopulateTextLabels();

        }

        /// <summary>
        /// Populates the NonNameValue (FreeFormText) schematic image labels
        /// </summary>
        protected void PopulateTextLabels()
        {
            SchematicTextLabels.Clear();

            XmlNodeList Nodes = GetSchematicNodesFromXamlFile("TextBlock");

            foreach (XmlNode NextNode in Nodes)
            {
                if ((NextNode.Attributes["x:Name"].Value).ToLower().StartsWith("label"))
                {
                    SchematicTextLabels.Add(NextNode);
                }
            }
        }
        /// <summary>
        /// Presents the user with a set of ImageButtons to manipulate the particular design - 
        /// in addition to the Design Tab sheets, the buttons on the schematic image specific
        /// to a derivative design provide another potential GUI input into a design
        /// </summary>
        /// <returns>a list of <see cref="System.Web.UI.WebControls.ImageButton"/></returns>
        public virtual List<System.Web.UI.WebControls.ImageButton> GetSchematicButtons()
        {
            // Kept false so button borders do not appear; set it to true to see the hotspot
            // outlines.
            Boolean borderOn = false; // debug flag; if true button borders will appear

            // Handles must be positioned before the inactive ones are hidden, and both must happen
            // before the buttons are produced.
            PopulateSchematicHandles(); // populate the image buttons
            SchematicButtonsHideInactive(); // hide the buttons which are for elements not in a design

            List<System.Web.UI.WebControls.ImageButton> results = new List<System.Web.UI.WebControls.ImageButton>();

            foreach (SchematicHandle hndl in SchematicHandles)
            {
                hndl.ShowBorder = borderOn;
                results.Add(hndl.ProduceImageButton());
            }

            return results;
        }

        /// <summary>
        /// Estimates the value of the current sense resistor if not explicitly entered by the user.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>

        public virtual double EstimateCurrentSenseResistorValue(int ChannelNum)
        {
            double result;
            Element elem = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense);
            // A channel without a sense resistor gets a default of 0.01. An empty part gives 0, so
            // it contributes no sense resistance.
            if (elem == null)
                result = .01;
            else if (elem.isEmpty())
                result = 0.0;
            else
                result = ((Resistor)elem).Value;

            return result;
        }

        /// <summary>
        /// Estimates the value of the output inductor DC resistance if not explicitly entered by the user.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>

        public virtual double EstimateInductorDCR(int ChannelNum)
        {
            double result;
            Element elem = Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            // A channel without an inductor gets a default DCR of 0.01.
            if (elem == null)
                result = .01;
            else
                result = ((Inductor)elem).DCR;

            return result;
        }

        /// <summary>
        /// Calculate Estimated Diode Value (Output Rectifier - which is likely a Schottky)
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        public virtual double EstimateDiodeValue(int ChannelNum)
        {
            double result;
            Socket diodeSock = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            // A channel without a rectifier socket uses 0.3. Otherwise the voltage calculated at
            // maximum input is used.
            if (diodeSock == null)
                result = .3;
            else
                result = diodeSock.ActualCalulatedWithVinMax.Voltage;

            return result;
        }

        /// <summary>
        /// Calculate Estimated MosFET High Side VinMax (Upper Switching FET)
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        public virtual double EstimateMosFetHighVinMax(int ChannelNum)
        {
            double result;
            Socket mosSock = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // A channel without a high-side MOSFET socket uses a default resistance of 0.1.
            if (mosSock != null)
            {
                result = mosSock.ActualCalulatedWithVinMax.Resistance;
            }
            else
            {
                result = .1;
            }
            return result;
        }

        /// <summary>
        /// Calculate Estimated MosFET VinMin (Upper Switching FET)
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        public virtual double EstimateMosFetHighVinMin(int ChannelNum)
        {
            double result;
            Socket mosSock = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // This is the same 0.1 default, but it reads the value calculated at minimum input.
            if (mosSock != null)
            {
                result =  mosSock.ActualCalulatedWithVinMin.Resistance;
            }
            else
            {
                result = .1;
            }
            return result;
        }

         // Do not require implementation for all Design Objects.
         public virtual OperationResult UpdateOtherComponentsAfterDesignChange(int channelNum)
         {
             // The base version has nothing to update and always reports success.
             return new OperationResult(true, "no other components to update.");
         }

        public OperationResult UpdateCurrentLimitResistor(int channelNum)
        {
            OperationResult result = new OperationResult();
            OperationResult wrapper = new OperationResult();

            // The spec is calculated before selection, because selection depends on it. Either
            // failure returns before the table is saved.
            result = CalculateResistorSpecForCurrentLimitResistor(channelNum);
            if (!result.Success)
            {
                wrapper = new OperationResult(false, "when updating current-limit resistor calculations.");
                wrapper.AddToUserMessage("while updating the design element xRef table.");
                wrapper += result;
                return wrapper;
            }

            result = SelectResistorForCurrentLimitResistor(channelNum);
            if (!result.Success)
            {
                wrapper = new OperationResult(false, "when updating current-limit resistor calculations.");
                wrapper.AddToUserMessage("while updating the design element xRef table.");
                wrapper += result;
                return wrapper;
            }

            #region Update part in Design Element Xref

            result = this.SaveUpdateDesignElementsInDesignElementXRefTable();

            if (!result.Success)
            {
                wrapper.AddToUserMessage("Error in updating parts from Design Element Xref table.");
                wrapper.AddToUserMessage(result.UserMessage);
                wrapper.AddToUserMessage("Design change halted.");
                wrapper.Success = false;
                return wrapper;
            }

            #endregion

            wrapper.AddToUserMessage(result.UserMessage);
            wrapper = new OperationResult(true, "Successfully updated current-limit resistor");

            return wrapper;
        }

        public Socket GetSocket(int channelNum, ElementRoles roles)
        {
            return Channels.getSocket(channelNum, roles);
        }

        public Socket GetSocket(int SocketID)
        {
            return Channels.getSocket(SocketID);
        }

        /// <summary>
        /// Returns whether or not loop bode plots/measured data tables (i.e. gain margin, phase margin,
        /// etc.) present on the design tab should be hidden.
        /// </summary>
        /// <returns></returns>
        public virtual bool SkipLoopCalculations()
        {
            // By default, loop plots and measured tables are shown.
            return false; // Default to showing loop calculations.
        }

        public virtual IList<int> GetAvailableCloneSocketsByPosition(int position)
        {
            // The base version returns null rather than an empty list, so callers must check for
            // null.
            return null;
        }

        /// <summary>
        /// Selects the diode with the given Part Number and assigns it to the entered Socket.
        /// </summary>
        /// <param name="ChannelNum">Channel number of the socket to assigned the diode to.</param>
        /// <param name="partNumber">Part Number of the selected diode</param>
        /// <param name="elemRole">Element Role of the selected Diode</param>
        /// <returns></returns>
        public OperationResult SelectDiodeByPartNumber(int ChannelNum, String partNumber, ElementRoles elemRole){
            // The socket is not null-checked, so a role that does not exist on the channel throws
            // when the component is assigned.
            Socket SocketPtr = Channels.getSocket(ChannelNum, elemRole);
            Diode newDiode = new Diode();
            EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter diodeTA = new EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter();
            EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable diodeDT = new EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();

            // Populate the diode from the table.
            diodeDT = diodeTA.GetDataByPartNumber(partNumber);

            // Assign the diode GUID to the Socket
            if(diodeDT.Rows.Count > 0 && diodeDT[0]!=null){
                newDiode.PopulateFromElementID(diodeDT[0].GUID);
                newDiode.Quantity = 1;
                SocketPtr.Component = newDiode;
                return new OperationResult(true, "Selected diode successfully. ");
            }
            // When no row is found, the socket keeps its previous component.
            return new OperationResult(false, "No diode found with this part number. ");
        }

        public virtual bool IsEfficiencyCalculated()
        {
            return true;
        }

        /// <summary>
        /// Overriden in necessary classes to indicate that the loop measured data table
        /// needs to be calculated and displayed accordingly.
        /// </summary>
        /// <returns>Should design display HL2 Loop Measured Pane?</returns>
        public virtual bool DisplayLoopMeasuredData()
        {
            return false;
        }
        #endregion
    }
}
