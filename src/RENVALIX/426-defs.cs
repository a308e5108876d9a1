/*
 * Declares the enumerations for the program's measurement and display settings, each member with
 * an explicit integer value so a setting converts to and from a plain number.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO.Ports;

namespace RENVALIX {
/// <summary>
/// Each member's value equals the number in its name, so casting gives the rate directly:
/// SRATE_1600 casts to 1600.
/// </summary>
public enum GlobalSamplingRate
{
    SRATE_6 = 6,
    SRATE_12 = 12,
    SRATE_25 = 25,
    SRATE_50 = 50,
    SRATE_100 = 100,
    SRATE_200 = 200,
    SRATE_400 = 400,
    SRATE_800 = 800,
    SRATE_1600 = 1600,
};

/// <summary>
/// Start conditions numbered 0 to 6, with TRIGGER_IMMEDIATE as 0.
/// </summary>
public enum GlobalStartTrigger
{
	TRIGGER_IMMEDIATE  =0,
	TRIGGER_CHANGE     =1,
    TRIGGER_THRESHOLD  =2,
    TRIGGER_TIME       =3,
    TRIGGER_KEY        =4,
    TRIGGER_INT        =5,
    TRIGGER_EXT        =6,
};

/// <summary>
/// The meter's frequency weighting; the values are the meter's filter numbers.
/// </summary>
public enum GlobalUnits
{
    DB_A    =0,
    DB_C    =1,
    DB_Z    =2,
};

/// <summary>
/// The kind of level: time weighted fast, slow or impulse, or the equivalent continuous level.
/// </summary>
public enum GlobalLevel
{
    FAST    =0,
    SLOW    =1,
    IMPULSE =2,
    LEQ     =3,
};

public enum GlobalDecPlaces
{
	NONE    =0,
	ONE     =1,
    TWO     =2,
};

/// <summary>
/// Values rise from 0 to 2 in the same order as the numbers in the member names.
/// </summary>
public enum GlobalVersion
{
	UNTIL_V_3_01   = 0,
	V_3_03         = 1,
	V_3_15         = 2,
};

public enum GlobalTimeResolution
{
	MILLI_SECONDS   =0,
	SECONDS         =1,
	MINUTES         =2,
};

public enum GlobalGraphicMode {
          MODE_ASYNC=0,
          MODE_SYNC =1,
};

/// <summary>
/// Zero means no alert, both here and in GlobalAlertSubType below.
/// </summary>
public enum GlobalAlertType
{
	NONE           = 0,
	FRACTURE_ALERT = 1,
	WITHIN_ALERT   = 2,
	BEYOND_ALERT   = 3,
};

public enum GlobalAlertSubType
{
	NONE           = 0,
	UPPER          = 1,
	LOWER          = 2,
};

public enum ParseTyp
{
    OCTAVE1=0,
    OCTAVE3=1,
    PEGEL=2,
    LEVELMETER=3,
};


}
