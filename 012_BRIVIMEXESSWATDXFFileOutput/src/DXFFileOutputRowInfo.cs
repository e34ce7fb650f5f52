/*
 * Holds one row describing a component in a hierarchy: its name, layer depth, parent row index and
 * path, with an assembly flag set from the name's extension. The layer depth drives an indented
 * display name built from full-width spaces.
 */
using System;
using System.Linq;


namespace BRIVIMEX.ES.SWAT.DXFFileOutput

{
  public class DXFFileOutputRowInfo
  {
    private string componentName="";
    private string layerName="";
    private int layerNumber = 0;
    private int parentIndex = -1;
    private string pathName = "";
    private bool isAssenbly = false;

    public string ComponentName
    {
      get { return componentName; }
      set { componentName = value; }
    }
    public string LayerName
    {
      get { return layerName; }
      set { layerName = value; }
    }
    public int LayerNumber
    {
      get { return layerNumber; }
      set { layerNumber = value; }
    }
    public int ParentIndex
    {
      get { return parentIndex; }
      set { parentIndex = value; }
    }
    public string PathName
    {
      get { return pathName; }
      set { pathName = value; }
    }
    public bool IsAssenbly
    {
      get { return isAssenbly; }
      set { isAssenbly = value; }
    }

    public DXFFileOutputRowInfo(string pComponentName, string pLayerName, int pLayerNumber, int pParentIndex, string pPathName)
    {
        componentName = pComponentName;
        layerName = pLayerName;
        layerNumber = pLayerNumber;
        parentIndex = pParentIndex;
        pathName = pPathName;
        // Case-insensitive substring test, so "Frame.sldasm" sets the flag; the match can fall
        // anywhere in the name, and a null name throws here.
        if (pComponentName.ToUpper().Contains(".SLDASM")||pComponentName.ToUpper().Contains(".ASM"))
        {
            isAssenbly = true;
        }
    }

    private string GetLayerSpace()
    {
        // Builds layerNumber ASCII spaces, then swaps each for U+3000; a negative layerNumber
        // makes the String constructor throw.
        return new String(' ', layerNumber).Replace(" ","\u3000");
    }
    /// <summary>
    /// With layerNumber 2 and "Part.SLDPRT", this gives two full-width spaces followed by
    /// "Part.SLDPRT".
    /// </summary>
    public string ComponentNameWithLayer()
    {
        return GetLayerSpace() + componentName;
    }
  }
}
