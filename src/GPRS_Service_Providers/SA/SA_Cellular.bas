// Mobile service provider settings for the modem macro
title="SA Cellular"
&APN="internet.za.example"
&DOMAIN="za.example"
&SMTP_SERVER="smtp.za.example"
&SMTP_PORT=25
&MAINTENANCE_APN="maint.za.example"
