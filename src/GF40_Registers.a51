; GF40 register list for the register editor (Tools > Register Edit).
; Each entry: db NAME, TYPE ; REGISTER = DESCRIPTION
;   TYPE      the second character is the data type: 0 8-bit unsigned, 1 8-bit signed,
;             2 16-bit unsigned, 3 16-bit signed, 4 32-bit unsigned, 5 32-bit signed,
;             7 32-bit float (32-bit types take two registers, low word first)
;   REGISTER  the register number, counted from 1 (the Modbus address plus one)
; An entry named 0 ends the list.

REGLIST:
        ; Input side
        db OUT_MAX, 03h ; 11 = Output limit maximum
        db OUT_MIN, 03h ; 12 = Output limit minimum
        db SENS_ERR, 03h ; 14 = Sensor error value
        db IN_FW, 02h ; 16 = Input firmware version
        db SCALE_TYPE, 00h ; 28 = Scale/offset type
        db SU1, 00h ; 73 = Sensor type (SU1)
        db SU2, 00h ; 74 = Sensor range (SU2)
        db FILTER, 00h ; 76 = Filter time
        db SU3, 00h ; 77 = Temperature scale (SU3)
        db CJC_GAIN, 07h ; 145 = Cold junction gain
        db LOG_INTV, 04h ; 483 = Logging interval (0.1 s)

        ; Display side
        db PROD_ID, 02h ; 1025 = Product ID
        db DISP_FW, 02h ; 1026 = Display firmware version
        db SERIAL, 04h ; 1027 = Serial number
        db HW_MODS, 02h ; 1029 = Hardware modules
        db SCALE, 07h ; 1039 = Display scale
        db OFFSET, 03h ; 1041 = Display offset
        db OFFS_TRIM, 03h ; 1042 = Offset trim
        db DP, 00h ; 1043 = Decimal places
        db BRIGHT, 00h ; 1044 = Display brightness
        db SP1_ON, 03h ; 1046 = Setpoint 1 on value
        db SP1_OFF, 03h ; 1047 = Setpoint 1 off value
        db SP2_ON, 03h ; 1051 = Setpoint 2 on value
        db SP2_OFF, 03h ; 1052 = Setpoint 2 off value
        db AO_IN_ZERO, 03h ; 1065 = Analogue output input zero
        db AO_IN_FULL, 03h ; 1066 = Analogue output input full
        db AO_OUT_ZERO, 02h ; 1067 = Analogue output zero (uA)
        db AO_OUT_FULL, 02h ; 1068 = Analogue output full (uA)
        db 0, 0 ; 0 = end of list
