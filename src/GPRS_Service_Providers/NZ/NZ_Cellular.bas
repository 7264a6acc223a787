// Mobile service provider settings for the modem macro
title="NZ Cellular"
&APN="internet.nz.example"
&DOMAIN="nz.example"
&SMTP_SERVER="smtp.nz.example"
&SMTP_PORT=25
&MAINTENANCE_APN="maint.nz.example"
