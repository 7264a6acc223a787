// Scripts of the help pages. The program calls them in the help pane (Document.InvokeScript)
// to fit a page to the settings on screen; the input pages' wiring buttons call them too.

// Shows or hides a block; an id the page does not hold is skipped.
function ToggleDivVis(id, vis)
{
    var div = document.getElementById(id);
    if (div)
        div.style.display = vis ? "" : "none";
}

// Marks the block of the setting the user is editing, or unmarks it.
function ToggleDivSel(id, sel)
{
    var div = document.getElementById(id);
    if (div)
        div.style.backgroundColor = sel ? "#fff2b3" : "";
}

// Shows a picture of the img folder in the page's image with this id.
function UpdateImage(id, file)
{
    var img = document.getElementById(id);
    if (img)
        img.src = "img/" + file;
}

// Shows wiring variant n of an input: marks button n of the button row, shows the variant's
// block instead of the input's other variants, and its picture.
function ShowVariant(buttonsId, ids, n, picture)
{
    var buttons = document.getElementById(buttonsId).getElementsByTagName("button");
    for (var i = 0; i < buttons.length; i++)
        buttons[i].style.fontWeight = (i == n) ? "bold" : "normal";
    for (var i = 0; i < ids.length; i++)
        ToggleDivVis(ids[i], i == n);
    UpdateImage("input", picture);
}

// Analogue inputs: the ZEN16 has its own button rows and pictures.
function ShowAnalogVariant(buttonsId, ids, n, isZen)
{
    ShowVariant(isZen ? buttonsId + "_Zen" : buttonsId, ids, n, (isZen ? "zen-" : "") + ids[n] + ".png");
}

// Pulse inputs: the ZEN16 wires every pulse input the one way (its row has no buttons).
function ShowPulseVariant(buttonsId, zenButtonsId, ids, n, isZen)
{
    ShowVariant(isZen ? zenButtonsId : buttonsId, ids, n, isZen ? "zen-input_NPN.png" : ids[n] + ".png");
}

function mA_4to20_Click(n, isZen)
{
    ShowAnalogVariant("btn_mA_4-20_DC", ["input_mA_0or4to20", "input_mA_Trans2_0or4to20", "input_mA_Trans3_0or4to20", "input_mA_Trans4_0or4to20"], n, isZen);
}

function V_0to10_Click(n, isZen)
{
    ShowAnalogVariant("btn_V_0to10_DC", ["input_V_0to10_DC", "input_V_Trans3_0to10_DC", "input_V_Trans4_0to10_DC"], n, isZen);
}

function V_neg10to10_Click(n, isZen)
{
    ShowAnalogVariant("btn_V_neg10to10_DC", ["input_V_neg10to10_DC", "input_V_Trans3_neg10to10_DC", "input_V_Trans4_neg10to10_DC"], n, isZen);
}

function FreqGen_Click(n, isZen)
{
    ShowPulseVariant("btn_FreqGen", "btn_DigiPulseGen_Zen", ["input_FreqGen", "input_FreqGen_withEXC"], n, isZen);
}

function FlowRate_Click(n, isZen)
{
    ShowPulseVariant("btn_FlowRate", "btn_FlowRate_Zen", ["input_FlowRate", "input_FlowRate_withEXC"], n, isZen);
}

function RPM_Click(n, isZen)
{
    ShowPulseVariant("btn_RPM", "btn_RPM_Zen", ["input_RPM", "input_RPM_withEXC"], n, isZen);
}
