/*
 * Delegate signature for callbacks receiving an image with a long identifier.
 */
using System.Drawing ;


public delegate void PictureEventHandler ( Image Pc, long IrID ) ;
